// 界面状态: 声明在 UIManager 里, UIManager.UIType 与 UIType 两种写法都指向它
global using UIType = UIManager.UIType;

public partial class UIManager
{
    /// <summary>
    /// Members take the values 0 to 16 in declared order, so inserting or reordering one renumbers
    /// every member after it.
    /// </summary>
    public enum UIType
    {
        Linshi,
        Zhujiemian,
        PlayAnim,
        Start,
        GongNeng,
        QianDao,
        RenWu,
        ChengJiu,
        LiBao,
        ZhuanPan,
        Store,
        PaiHangBang,
        Vip,
        Help,
        ShengCunMoShi,
        ErCi,
        HuoDe
    }
}
