/*
 * Binds three components of the Login package to typed classes. Each CreateInstance asks UIPackage
 * for the item by package and component name, and ConstructFromXML, run once the children,
 * controllers and transitions exist, stores them in the m_ fields by position.
 */
namespace Login
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_Update : GComponent
    {
        public Controller m_ctrl_state;
        public UI_Bar_Progress m_progress;
        public GTextField m_text_load_size;
        /// <summary>
        /// The item's resource URL, the key under which a binder registers this class with
        /// UIObjectFactory, as LogoBinder does for the Logo package; until that registration
        /// CreateInstance's cast fails.
        /// </summary>
        public const string URL = "ui://dc0upi8zmmzm14";

        public static UI_Update CreateInstance()
        {
            return (UI_Update) UIPackage.CreateObject("Login", "Update");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            this.m_ctrl_state = this.GetControllerAt(0);
            // The indices follow the child order in the package, so reordering children in the
            // editor makes these casts throw InvalidCastException or bind another object of the
            // same type.
            this.m_progress = (UI_Bar_Progress) this.GetChildAt(0);
            this.m_text_load_size = (GTextField) this.GetChildAt(1);
        }
    }

    public class UI_StoryStart : GComponent
    {
        public GImage m_n0;
        public Transition m_anim_play;
        public const string URL = "ui://dc0upi8ztb3w1e";

        public static UI_StoryStart CreateInstance()
        {
            return (UI_StoryStart) UIPackage.CreateObject("Login", "StoryStart");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            this.m_n0 = (GImage) this.GetChildAt(0);
            this.m_anim_play = this.GetTransitionAt(0);
        }
    }

    public class UI_Server_List : GComponent
    {
        public GList m_loginedList;
        public GList m_allList;
        public const string URL = "ui://dc0upi8zukvt1d";

        public static UI_Server_List CreateInstance()
        {
            return (UI_Server_List) UIPackage.CreateObject("Login", "Server_List");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            this.m_loginedList = (GList) this.GetChildAt(0);
            this.m_allList = (GList) this.GetChildAt(1);
        }
    }
}
