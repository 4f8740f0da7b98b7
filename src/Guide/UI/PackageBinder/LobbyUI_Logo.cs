/*
 * Binds the Logo package's Logo component: BindAll registers UI_Logo under its URL with
 * UIObjectFactory, and must run before CreateInstance, whose cast fails otherwise;
 * ConstructFromXML then keeps its first image and first transition.
 */
namespace Logo
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class LogoBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_Logo.URL, typeof(UI_Logo));
        }
    }

    public class UI_Logo : GComponent
    {
        public GImage m_n0;
        public Transition m_anim_play;
        public const string URL = "ui://l0g0pkg0a0";

        public static UI_Logo CreateInstance()
        {
            return (UI_Logo) UIPackage.CreateObject("Logo", "Logo");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            this.m_n0 = (GImage) this.GetChildAt(0);
            this.m_anim_play = this.GetTransitionAt(0);
        }
    }
}
