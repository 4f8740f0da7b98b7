/*
 * Binds the two nested layers of a Home scene. UI_Zhucheng_Scene holds a controller and a single
 * child, and that child is a UI_Zhucheng_Scene_1 holding the scene's images, shapes, groups and
 * building buttons. Both classes follow one pattern: CreateInstance asks the package for the item
 * by name and casts it, and ConstructFromXML, which runs while the package builds the object,
 * copies controllers and children into fields by index. The typed cast on child 0 works only if
 * the inner item is registered as UI_Zhucheng_Scene_1 before the outer one is created.
 */
namespace Home
{
    using FairyGUI;
    using FairyGUI.Utils;
    using UnityEngine;
    public class UI_Zhucheng_Scene : GComponent
    {
        public Controller m_ctrl_home;
        public UI_Zhucheng_Scene_1 m_zhucheng;
        /// <summary>
        /// Identifies this item to the package; mapping it to this class is what makes
        /// CreateObject, and parents that contain it, return a UI_Zhucheng_Scene.
        /// </summary>
        public const string URL = "ui://d5tdyxmsiyyu1by";
        public static UI_Zhucheng_Scene CreateInstance()
        {
            // If the item comes back as a plain GComponent because no extension is set, this cast
            // throws InvalidCastException.
            return (UI_Zhucheng_Scene) UIPackage.CreateObject("Home", "Zhucheng_Scene");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_ctrl_home = this.GetControllerAt(0);
            // The scene layer is the only child this component reads; everything else in the scene
            // lives one level down.
            this.m_zhucheng = (UI_Zhucheng_Scene_1) this.GetChildAt(0);
        }
    }
    /// <summary>
    /// Holds references to 69 children, at indices 0 to 68, plus one controller. The fields are
    /// filled once and never reread, so reordering the children at runtime leaves them pointing at
    /// the same objects.
    /// </summary>
    public class UI_Zhucheng_Scene_1 : GComponent
    {
        /// <summary>
        /// The only controller read here, at index 0; its pages and what they change are defined in
        /// the package.
        /// </summary>
        public Controller m_ctrl_yueka;
        public GImage m_n136;
        public GImage m_n137;
        public GImage m_n138;
        public GImage m_n139;
        public GImage m_n140;
        public GImage m_n141;
        public GGraph m_n18;
        public GGraph m_n199;
        public GImage m_n183;
        public GImage m_n184;
        public GImage m_n185;
        public GImage m_n186;
        public GImage m_n187;
        public GImage m_n188;
        public GImage m_n189;
        /// <summary>
        /// Six GGroup fields, scene6Group down to scene1Group, sit at indices 15, 29, 31, 33, 49
        /// and 68, interleaved with the other children; which children each group holds is set in
        /// the package.
        /// </summary>
        public GGroup m_scene6Group;
        public GGraph m_n200;
        public GImage m_n170;
        public GImage m_n171;
        public GImage m_n172;
        public GImage m_n173;
        public GImage m_n174;
        public GImage m_n175;
        public GImage m_n176;
        public GImage m_n177;
        public GImage m_n178;
        public GImage m_n179;
        /// <summary>
        /// The first two building buttons, at indices 27 and 28, come directly before scene5Group.
        /// </summary>
        public UI_Btn_Zhucheng_Building_Chengbao m_btn_chengbao;
        public UI_Btn_Zhucheng_Building_Wuxianguanqia m_btn_wuxianguanqia;
        public GGroup m_scene5Group;
        public GImage m_n166;
        public GGroup m_scene4Group;
        public GImage m_n161;
        public GGroup m_scene3Group;
        public GImage m_n143;
        public GImage m_n144;
        public GImage m_n145;
        public GImage m_n146;
        public GImage m_n147;
        public GImage m_n191;
        public GImage m_n149;
        public GImage m_n151;
        public GImage m_n192;
        public GImage m_n153;
        public GImage m_n154;
        public GImage m_n155;
        public GImage m_n156;
        public GImage m_n157;
        public GImage m_n158;
        public GGroup m_scene2Group;
        public GGraph m_n201;
        public GImage m_n49;
        public GImage m_n57;
        public GImage m_n58;
        public GImage m_n59;
        public GImage m_n60;
        public GImage m_n50;
        public GImage m_n61;
        public GImage m_n62;
        /// <summary>
        /// Eight building buttons occupy the unbroken run of indices 59 to 66, and each is cast to
        /// its own class, so every child there must have been built as the matching type.
        /// </summary>
        public UI_Btn_Zhucheng_Building_Yongbing m_btn_yongbing;
        public UI_Btn_Zhucheng_Building_Jiuguan m_btn_jiuguan;
        public UI_Btn_Zhucheng_Building_Shenshu m_btn_shenshu;
        public UI_Btn_Zhucheng_Building_Shangdian m_btn_shangdian;
        public UI_Btn_Zhucheng_Building_Cangku m_btn_cangku;
        public UI_Btn_Zhucheng_Building_Maoxian m_btn_maoxian;
        public UI_Btn_Zhucheng_Building_Youjian m_btn_youjian;
        public UI_Btn_Zhucheng_Building_Tiejiang m_btn_tiejiang;
        public GImage m_n133;
        public GGroup m_scene1Group;
        public const string URL = "ui://d5tdyxmso76zp";
        public static UI_Zhucheng_Scene_1 CreateInstance()
        {
            return (UI_Zhucheng_Scene_1) UIPackage.CreateObject("Home", "Zhucheng_Scene_1");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // Runs after the package has created this component's children, which is why
            // GetChildAt can be used here; the same reads in a constructor would fail because no
            // children exist yet.
            this.m_ctrl_yueka = this.GetControllerAt(0);
            this.m_n136 = (GImage) this.GetChildAt(0);
            this.m_n137 = (GImage) this.GetChildAt(1);
            this.m_n138 = (GImage) this.GetChildAt(2);
            this.m_n139 = (GImage) this.GetChildAt(3);
            this.m_n140 = (GImage) this.GetChildAt(4);
            this.m_n141 = (GImage) this.GetChildAt(5);
            // Four GGraph shapes sit at indices 6, 7, 16 and 50. Casting one of them to GImage
            // would throw, so these types must change whenever the package swaps a shape for an
            // image.
            this.m_n18 = (GGraph) this.GetChildAt(6);
            this.m_n199 = (GGraph) this.GetChildAt(7);
            this.m_n183 = (GImage) this.GetChildAt(8);
            this.m_n184 = (GImage) this.GetChildAt(9);
            this.m_n185 = (GImage) this.GetChildAt(10);
            this.m_n186 = (GImage) this.GetChildAt(11);
            this.m_n187 = (GImage) this.GetChildAt(12);
            this.m_n188 = (GImage) this.GetChildAt(13);
            this.m_n189 = (GImage) this.GetChildAt(14);
            // The first group comes at index 15, right after images 8 to 14. Inserting one child
            // anywhere before it shifts every later index by one: m_n200 would then read child 17,
            // and every cast from there on would be checked against the wrong object.
            this.m_scene6Group = (GGroup) this.GetChildAt(15);
            this.m_n200 = (GGraph) this.GetChildAt(16);
            this.m_n170 = (GImage) this.GetChildAt(17);
            this.m_n171 = (GImage) this.GetChildAt(18);
            this.m_n172 = (GImage) this.GetChildAt(19);
            this.m_n173 = (GImage) this.GetChildAt(20);
            this.m_n174 = (GImage) this.GetChildAt(21);
            this.m_n175 = (GImage) this.GetChildAt(22);
            this.m_n176 = (GImage) this.GetChildAt(23);
            this.m_n177 = (GImage) this.GetChildAt(24);
            this.m_n178 = (GImage) this.GetChildAt(25);
            this.m_n179 = (GImage) this.GetChildAt(26);
            this.m_btn_chengbao = (UI_Btn_Zhucheng_Building_Chengbao) this.GetChildAt(27);
            this.m_btn_wuxianguanqia = (UI_Btn_Zhucheng_Building_Wuxianguanqia) this.GetChildAt(28);
            this.m_scene5Group = (GGroup) this.GetChildAt(29);
            // A single image, m_n166 at index 30, lies between scene5Group and scene4Group, and
            // likewise m_n161 at index 32 comes before scene3Group.
            this.m_n166 = (GImage) this.GetChildAt(30);
            this.m_scene4Group = (GGroup) this.GetChildAt(31);
            this.m_n161 = (GImage) this.GetChildAt(32);
            this.m_scene3Group = (GGroup) this.GetChildAt(33);
            // Fifteen images run from index 34 to 48. Their names skip some numbers (there is no
            // m_n148, m_n150 or m_n152) and include m_n191 and m_n192, so the numeric suffix says
            // nothing about position.
            this.m_n143 = (GImage) this.GetChildAt(34);
            this.m_n144 = (GImage) this.GetChildAt(35);
            this.m_n145 = (GImage) this.GetChildAt(36);
            this.m_n146 = (GImage) this.GetChildAt(37);
            this.m_n147 = (GImage) this.GetChildAt(38);
            this.m_n191 = (GImage) this.GetChildAt(39);
            this.m_n149 = (GImage) this.GetChildAt(40);
            this.m_n151 = (GImage) this.GetChildAt(41);
            this.m_n192 = (GImage) this.GetChildAt(42);
            this.m_n153 = (GImage) this.GetChildAt(43);
            this.m_n154 = (GImage) this.GetChildAt(44);
            this.m_n155 = (GImage) this.GetChildAt(45);
            this.m_n156 = (GImage) this.GetChildAt(46);
            this.m_n157 = (GImage) this.GetChildAt(47);
            this.m_n158 = (GImage) this.GetChildAt(48);
            this.m_scene2Group = (GGroup) this.GetChildAt(49);
            this.m_n201 = (GGraph) this.GetChildAt(50);
            // Images 51 to 58 are also out of numeric order, with m_n50 at 56, so only the index
            // ties a field to its child.
            this.m_n49 = (GImage) this.GetChildAt(51);
            this.m_n57 = (GImage) this.GetChildAt(52);
            this.m_n58 = (GImage) this.GetChildAt(53);
            this.m_n59 = (GImage) this.GetChildAt(54);
            this.m_n60 = (GImage) this.GetChildAt(55);
            this.m_n50 = (GImage) this.GetChildAt(56);
            this.m_n61 = (GImage) this.GetChildAt(57);
            this.m_n62 = (GImage) this.GetChildAt(58);
            this.m_btn_yongbing = (UI_Btn_Zhucheng_Building_Yongbing) this.GetChildAt(59);
            this.m_btn_jiuguan = (UI_Btn_Zhucheng_Building_Jiuguan) this.GetChildAt(60);
            this.m_btn_shenshu = (UI_Btn_Zhucheng_Building_Shenshu) this.GetChildAt(61);
            this.m_btn_shangdian = (UI_Btn_Zhucheng_Building_Shangdian) this.GetChildAt(62);
            this.m_btn_cangku = (UI_Btn_Zhucheng_Building_Cangku) this.GetChildAt(63);
            this.m_btn_maoxian = (UI_Btn_Zhucheng_Building_Maoxian) this.GetChildAt(64);
            this.m_btn_youjian = (UI_Btn_Zhucheng_Building_Youjian) this.GetChildAt(65);
            this.m_btn_tiejiang = (UI_Btn_Zhucheng_Building_Tiejiang) this.GetChildAt(66);
            // Image 67 comes right before scene1Group, the final child at 68; a layout with fewer
            // than 69 children makes the last read fail.
            this.m_n133 = (GImage) this.GetChildAt(67);
            this.m_scene1Group = (GGroup) this.GetChildAt(68);
        }
    }
}
