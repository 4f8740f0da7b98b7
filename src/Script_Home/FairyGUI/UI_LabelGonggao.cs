/*
 * Binds the "LabelGonggao" component of the "Home" package. After the base build, ConstructFromXML
 * keeps its only bound child, a rich text field at index 0, in m_text_content.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
    public class UI_LabelGonggao : GComponent
    {
        public const string URL = "ui://d5tdyxmsp2mpe1ds";

        public GRichTextField m_text_content;

        public static UI_LabelGonggao CreateInstance()
        {
            return (UI_LabelGonggao)UIPackage.CreateObject("Home", "LabelGonggao");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_text_content = (GRichTextField)GetChildAt(0);
        }
    }
}
