/// <summary>
/// 二次确认界面的编号, 与 ErCiMenu 的 switch 对应
/// </summary>
public class Erci_Menu
{
    public const int Buy_LiBao1 = 7;//新手礼包
    public const int Buy_LiBao2 = 8;//贵族礼包
    public const int Buy_LiBao3 = 9;//超值礼包
    public const int CloseGame = 16;//退出游戏
    public const int Buy_Vip = 20;//礼包界面激活贵族
}
