/*
 * Component from the Home package that binds seventeen children, display indexes 0 to 16, to typed
 * fields in ConstructFromXML. Callers reach two UI_Label_Prop_2 labels, the count text fields, the
 * list, the quit and close buttons, the m_popupArea graph and a group through these fields after
 * creation. It has no controllers or transitions, so only GetChildAt is used.
 */
namespace Home
{
	public class UI_Zhanlipin : FairyGUI.GComponent
	{
		public const string URL = "ui://d5tdyxmsif90bp";

		public UI_Panel_13 m_frame;
		public FairyGUI.GImage m_n15;
		public FairyGUI.GTextField m_n13;
		public UI_Label_Prop_2 m_label_gold;
		public UI_Label_Prop_2 m_label_zuanshi;
		public FairyGUI.GImage m_n23;
		public FairyGUI.GTextField m_n24;
		public FairyGUI.GTextField m_text_hero_count;
		public FairyGUI.GTextField m_n26;
		public FairyGUI.GTextField m_text_prop_count;
		public FairyGUI.GList m_list;
		public UI_Btn_Red m_btn_quit;
		public UI_Btn_Green m_btn_close;
		public FairyGUI.GGraph m_popupArea;
		public UI_Btn_Zhandoushuoming m_btn_zhandoushuoming;
		public FairyGUI.GTextField m_n35;
		public FairyGUI.GGroup m_zhandoushuomingGroup;

		public static UI_Zhanlipin CreateInstance()
		{
			return (UI_Zhanlipin)FairyGUI.UIPackage.CreateObject("Home","Zhanlipin");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_frame = (UI_Panel_13)GetChildAt(0);
			m_n15 = (FairyGUI.GImage)GetChildAt(1);
			m_n13 = (FairyGUI.GTextField)GetChildAt(2);
			m_label_gold = (UI_Label_Prop_2)GetChildAt(3);
			m_label_zuanshi = (UI_Label_Prop_2)GetChildAt(4);
			m_n23 = (FairyGUI.GImage)GetChildAt(5);
			m_n24 = (FairyGUI.GTextField)GetChildAt(6);
			m_text_hero_count = (FairyGUI.GTextField)GetChildAt(7);
			m_n26 = (FairyGUI.GTextField)GetChildAt(8);
			m_text_prop_count = (FairyGUI.GTextField)GetChildAt(9);
			m_list = (FairyGUI.GList)GetChildAt(10);
			m_btn_quit = (UI_Btn_Red)GetChildAt(11);
			m_btn_close = (UI_Btn_Green)GetChildAt(12);
			// m_popupArea is a GGraph, so the child at index 13 must be a graph object in the
			// layout or this cast throws.
			m_popupArea = (FairyGUI.GGraph)GetChildAt(13);
			m_btn_zhandoushuoming = (UI_Btn_Zhandoushuoming)GetChildAt(14);
			m_n35 = (FairyGUI.GTextField)GetChildAt(15);
			// A GGroup sits in the display list like any other child, so it has its own index, 16
			// here, and is cast the same way.
			m_zhandoushuomingGroup = (FairyGUI.GGroup)GetChildAt(16);
		}
	}
}
