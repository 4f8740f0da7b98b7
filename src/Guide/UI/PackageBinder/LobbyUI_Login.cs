/*
 * Connects the Login package's items to C# classes and exposes each item's parts as fields.
 * LoginBinder.BindAll maps item URLs to classes through UIObjectFactory.SetPackageItemExtension;
 * only after that does UIPackage.CreateObject, called from each CreateInstance, return the
 * subclass, so BindAll must run before any Login item is created or the casts fail. When the
 * package builds an item, FairyGUI calls its ConstructFromXML, which copies controllers, children
 * and a transition into fields by index. Several classes nest others, such as UI_Server and
 * UI_Gonggao holding UI_Frame_Server, which in turn holds UI_Btn_Close, so a field's cast also
 * depends on that child's own registration.
 */
namespace Login
{
    using FairyGUI;

    /// <summary>
    /// Holds the one-time registration for the Login package and keeps no state.
    /// </summary>
    public class LoginBinder
    {
        /// <summary>
        /// Registers seventeen item URLs, each to one class. Order among the calls does not matter,
        /// since each call only fills a lookup that is consulted later at creation time, and
        /// calling the method again sets the same mappings.
        /// </summary>
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_Server.URL, typeof(UI_Server));
            UIObjectFactory.SetPackageItemExtension(UI_Cover.URL, typeof(UI_Cover));
            UIObjectFactory.SetPackageItemExtension(UI_Btn_Common.URL, typeof(UI_Btn_Common));
            UIObjectFactory.SetPackageItemExtension(UI_GonggaoContent.URL, typeof(UI_GonggaoContent));
            UIObjectFactory.SetPackageItemExtension(UI_Login.URL, typeof(UI_Login));
            UIObjectFactory.SetPackageItemExtension(UI_Bar_Progress.URL, typeof(UI_Bar_Progress));
            // This entry and those for UI_StoryStart and UI_Server_List pass the URL as a literal
            // rather than as a class constant, so these strings must be kept equal to the items'
            // ids by hand.
            UIObjectFactory.SetPackageItemExtension("ui://dc0upi8zmmzm14", typeof(UI_Update));
            UIObjectFactory.SetPackageItemExtension(UI_Btn_CurServer.URL, typeof(UI_Btn_CurServer));
            UIObjectFactory.SetPackageItemExtension(UI_Label_ServerState.URL, typeof(UI_Label_ServerState));
            UIObjectFactory.SetPackageItemExtension(UI_Gonggao.URL, typeof(UI_Gonggao));
            UIObjectFactory.SetPackageItemExtension(UI_LoginTengxun.URL, typeof(UI_LoginTengxun));
            UIObjectFactory.SetPackageItemExtension(UI_Btn_Icon.URL, typeof(UI_Btn_Icon));
            UIObjectFactory.SetPackageItemExtension("ui://dc0upi8ztb3w1e", typeof(UI_StoryStart));
            UIObjectFactory.SetPackageItemExtension("ui://dc0upi8zukvt1d", typeof(UI_Server_List));
            UIObjectFactory.SetPackageItemExtension(UI_Btn_Close.URL, typeof(UI_Btn_Close));
            UIObjectFactory.SetPackageItemExtension(UI_Btn_ServerItem.URL, typeof(UI_Btn_ServerItem));
            UIObjectFactory.SetPackageItemExtension(UI_Frame_Server.URL, typeof(UI_Frame_Server));
        }
    }
}

namespace Login
{
    using FairyGUI;
    using FairyGUI.Utils;
    using UnityEngine;

    /// <summary>
    /// Progress bar whose three children are an image, the bar image and a title text; value
    /// handling comes from GProgressBar.
    /// </summary>
    public class UI_Bar_Progress : GProgressBar
    {
        public GImage m_n1;
        public GImage m_bar;
        public GTextField m_title;
        public const string URL = "ui://dc0upi8zil0n19";

        /// <summary>
        /// A null result from CreateObject passes through the cast unchanged, while an object of
        /// the wrong type makes the cast throw.
        /// </summary>
        public static UI_Bar_Progress CreateInstance()
        {
            return (UI_Bar_Progress) UIPackage.CreateObject("Login", "Bar_Progress");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            this.m_n1 = (GImage) this.GetChildAt(0);
            this.m_bar = (GImage) this.GetChildAt(1);
            this.m_title = (GTextField) this.GetChildAt(2);
        }
    }

    /// <summary>
    /// Close button with one controller and one image; UI_Frame_Server expects this type at its
    /// index 2.
    /// </summary>
    public class UI_Btn_Close : GButton
    {
        public Controller m_button;
        public GImage m_n1;
        public const string URL = "ui://dc0upi8zx20pc";

        public static UI_Btn_Close CreateInstance()
        {
            return (UI_Btn_Close) UIPackage.CreateObject("Login", "Btn_Close");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Reads whichever controller comes first; every button class here repeats this, so a
            // button whose package lists another controller first would expose that one instead.
            this.m_button = this.GetControllerAt(0);
            this.m_n1 = (GImage) this.GetChildAt(0);
        }
    }

    /// <summary>
    /// Text button; UI_Login casts its child 1 to this type.
    /// </summary>
    public class UI_Btn_Common : GButton
    {
        public Controller m_button;
        public GImage m_n2;
        public GTextField m_title;
        public const string URL = "ui://dc0upi8zbt4dq";

        public static UI_Btn_Common CreateInstance()
        {
            return (UI_Btn_Common) UIPackage.CreateObject("Login", "Btn_Common");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            this.m_button = this.GetControllerAt(0);
            this.m_n2 = (GImage) this.GetChildAt(0);
            this.m_title = (GTextField) this.GetChildAt(1);
        }
    }

    /// <summary>
    /// Embeds a UI_Label_ServerState at index 2, so that class must be registered for this cast to
    /// succeed; UI_Btn_ServerItem embeds the same label at index 1.
    /// </summary>
    public class UI_Btn_CurServer : GButton
    {
        public Controller m_button;
        public GImage m_n1;
        public GTextField m_title;
        public UI_Label_ServerState m_label_state;
        public GImage m_n6;
        public const string URL = "ui://dc0upi8zmmzmu";

        public static UI_Btn_CurServer CreateInstance()
        {
            return (UI_Btn_CurServer) UIPackage.CreateObject("Login", "Btn_CurServer");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            this.m_button = this.GetControllerAt(0);
            this.m_n1 = (GImage) this.GetChildAt(0);
            this.m_title = (GTextField) this.GetChildAt(1);
            this.m_label_state = (UI_Label_ServerState) this.GetChildAt(2);
            this.m_n6 = (GImage) this.GetChildAt(3);
        }
    }

    /// <summary>
    /// Icon button with a GLoader at index 0; both children of UI_LoginTengxun are read as this
    /// type.
    /// </summary>
    public class UI_Btn_Icon : GButton
    {
        public Controller m_button;
        public GLoader m_icon;
        public GTextField m_title;
        public const string URL = "ui://dc0upi8zoznm1r";

        public static UI_Btn_Icon CreateInstance()
        {
            return (UI_Btn_Icon) UIPackage.CreateObject("Login", "Btn_Icon");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            this.m_button = this.GetControllerAt(0);
            this.m_icon = (GLoader) this.GetChildAt(0);
            this.m_title = (GTextField) this.GetChildAt(1);
        }
    }

    /// <summary>
    /// Server list entry with two controllers and four children.
    /// </summary>
    public class UI_Btn_ServerItem : GButton
    {
        public Controller m_button;
        public Controller m_ctrl_section;
        public GImage m_n1;
        public UI_Label_ServerState m_label_state;
        public GTextField m_title;
        public GTextField m_text_ping;
        public const string URL = "ui://dc0upi8zx20pg";

        public static UI_Btn_ServerItem CreateInstance()
        {
            return (UI_Btn_ServerItem) UIPackage.CreateObject("Login", "Btn_ServerItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller order matters: index 0 goes to m_button and index 1 to m_ctrl_section.
            // Both are plain Controller objects, so swapping them in the package would silently
            // swap the fields, with no cast to catch it.
            this.m_button     = this.GetControllerAt(0);
            this.m_ctrl_section = this.GetControllerAt(1);
            this.m_n1         = (GImage) this.GetChildAt(0);
            this.m_label_state = (UI_Label_ServerState) this.GetChildAt(1);
            this.m_title       = (GTextField) this.GetChildAt(2);
            this.m_text_ping    = (GTextField) this.GetChildAt(3);
        }
    }

    /// <summary>
    /// Component with one controller, six children (images plus one GGraph at index 2) and one
    /// transition.
    /// </summary>
    public class UI_Cover : GComponent
    {
        public Controller m_ctrl_language;
        public GImage m_n9;
        public GImage m_n10;
        public GGraph m_n8;
        public GImage m_cover;
        public GImage m_n7;
        public GImage m_n6;
        public Transition m_t0;
        public const string URL = "ui://dc0upi8zbbjv2";

        public static UI_Cover CreateInstance()
        {
            return (UI_Cover) UIPackage.CreateObject("Login", "Cover");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            this.m_ctrl_language = this.GetControllerAt(0);
            this.m_n9 = (GImage) this.GetChildAt(0);
            this.m_n10 = (GImage) this.GetChildAt(1);
            this.m_n8 = (GGraph) this.GetChildAt(2);
            this.m_cover = (GImage) this.GetChildAt(3);
            this.m_n7 = (GImage) this.GetChildAt(4);
            this.m_n6 = (GImage) this.GetChildAt(5);
            // Transitions are indexed separately from children, so m_t0 is the first transition,
            // not child 0.
            this.m_t0 = this.GetTransitionAt(0);
        }
    }

    /// <summary>
    /// Frame shared by UI_Server and UI_Gonggao as their child 0: a background image, a title and a
    /// UI_Btn_Close at index 2.
    /// </summary>
    public class UI_Frame_Server : GLabel
    {
        public GImage m_background;
        public GTextField m_title;
        public UI_Btn_Close m_closeButton;
        public const string URL = "ui://dc0upi8zx20pj";

        public static UI_Frame_Server CreateInstance()
        {
            return (UI_Frame_Server) UIPackage.CreateObject("Login", "Frame_Server");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            this.m_background  = (GImage) this.GetChildAt(0);
            this.m_title       = (GTextField) this.GetChildAt(1);
            this.m_closeButton  = (UI_Btn_Close) this.GetChildAt(2);
        }
    }

    /// <summary>
    /// Pairs the shared frame with a UI_GonggaoContent. The field m_text_content here is that
    /// component, and the rich text sits one level deeper in its own m_text_content.
    /// </summary>
    public class UI_Gonggao : GComponent
    {
        public UI_Frame_Server m_frame;
        public UI_GonggaoContent m_text_content;
        public const string URL = "ui://dc0upi8zojlj1k";

        public static UI_Gonggao CreateInstance()
        {
            return (UI_Gonggao) UIPackage.CreateObject("Login", "Gonggao");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            this.m_frame       = (UI_Frame_Server) this.GetChildAt(0);
            this.m_text_content = (UI_GonggaoContent) this.GetChildAt(1);
        }
    }

    public class UI_GonggaoContent : GComponent
    {
        public GRichTextField m_text_content;
        public const string URL = "ui://dc0upi8zg5hw1m";

        public static UI_GonggaoContent CreateInstance()
        {
            return (UI_GonggaoContent) UIPackage.CreateObject("Login", "GonggaoContent");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Index 0 must be a GRichTextField; a plain GTextField there fails this cast, because
            // GRichTextField derives from GTextField and not the reverse.
            this.m_text_content = (GRichTextField) this.GetChildAt(0);
        }
    }

    /// <summary>
    /// A controller at index 0 plus two images; both server button classes contain this label.
    /// </summary>
    public class UI_Label_ServerState : GComponent
    {
        public Controller m_ctrl_state;
        public GImage m_n4;
        public GImage m_n5;
        public const string URL = "ui://dc0upi8zmmzmz";

        public static UI_Label_ServerState CreateInstance()
        {
            return (UI_Label_ServerState) UIPackage.CreateObject("Login", "Label_ServerState");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            this.m_ctrl_state = this.GetControllerAt(0);
            this.m_n4        = (GImage) this.GetChildAt(0);
            this.m_n5        = (GImage) this.GetChildAt(1);
        }
    }

    /// <summary>
    /// Holds the current-server button at 0, the login button at 1 and two text fields, with
    /// m_text_version as the last child at index 3.
    /// </summary>
    public class UI_Login : GComponent
    {
        public UI_Btn_CurServer m_btn_serverItem;
        public UI_Btn_Common m_btn_login;
        public GTextField m_t1;
        public GTextField m_text_version;
        public const string URL = "ui://dc0upi8zgr3t6";

        public static UI_Login CreateInstance()
        {
            return (UI_Login) UIPackage.CreateObject("Login", "Login");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            this.m_btn_serverItem = (UI_Btn_CurServer) this.GetChildAt(0);
            this.m_btn_login      = (UI_Btn_Common) this.GetChildAt(1);
            this.m_t1           = (GTextField) this.GetChildAt(2);
            this.m_text_version  = (GTextField) this.GetChildAt(3);
        }
    }

    /// <summary>
    /// Reads two UI_Btn_Icon children at indices 0 and 1. The cast cannot tell them apart, so
    /// swapping them in the package swaps which button each field holds.
    /// </summary>
    public class UI_LoginTengxun : GComponent
    {
        public UI_Btn_Icon m_btn_qq;
        public UI_Btn_Icon m_btn_wx;
        public const string URL = "ui://dc0upi8zoznm1n";

        public static UI_LoginTengxun CreateInstance()
        {
            return (UI_LoginTengxun) UIPackage.CreateObject("Login", "LoginTengxun");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            this.m_btn_qq = (UI_Btn_Icon) this.GetChildAt(0);
            this.m_btn_wx = (UI_Btn_Icon) this.GetChildAt(1);
        }
    }

    /// <summary>
    /// Pairs the shared frame at 0 with a UI_Server_List at 1; that class is registered in BindAll
    /// by a literal URL, so a mismatch there makes the second cast throw.
    /// </summary>
    public class UI_Server : GComponent
    {
        public UI_Frame_Server m_frame;
        public UI_Server_List m_server;
        public const string URL = "ui://dc0upi8za2v8p";

        public static UI_Server CreateInstance()
        {
            return (UI_Server) UIPackage.CreateObject("Login", "Server");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            this.m_frame  = (UI_Frame_Server) this.GetChildAt(0);
            this.m_server = (UI_Server_List) this.GetChildAt(1);
        }
    }
}
