namespace Home
{
    // Page of a Huodong resource item's icon m_ctrl_state (1 = the prop's icon, as MaiZiyuanConfirm sets it)
    public enum UiTehuiziyuanIconModel
    {
        /// <summary>
        /// The order gives the page index: Empty 0, IconView 1.
        /// </summary>
        Empty,
        IconView,
    }
}
