using System;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace GamePlayer
{
    /// <summary>
    /// The game's three scenes as short lists read from the code: the root objects, the scripts
    /// that sit on objects no script looks up, the panels that start inactive (each one a Show
    /// method opens), and the inspector values a job reads. Everything else the scripts find is
    /// made when they look it up.
    /// </summary>
    public static class Scenes
    {
        public static void Build(Scene scene, LoadSceneMode mode)
        {
            switch (scene.name)
            {
                case "UI": BuildUI(); break;
                case "Loading": BuildLoading(); break;
                case "Game": BuildGame(); break;
            }
        }

        private static void BuildUI()
        {
            Root("Main Camera", typeof(Camera), typeof(AudioSource), typeof(BuyWithMoney));
            Root("SbyPort", typeof(SbyPort));
            GameObject ui = Root("UI Root");
            ui.SetActive(false);
            Add(ui, "", typeof(AudioSource), typeof(UIManager), typeof(InItAll));
            Panel(ui, "PanelLogo", typeof(Logo));
            Panel(ui, "PanelStart", typeof(StartMenu), typeof(StartItemUI));
            Panel(ui, "PanelGongNeng", typeof(GongNengMenu), typeof(GongNengitemUI));
            Add(ui, "PanelGongNeng/TextureBg/btn_say", typeof(SayMenu));
            Panel(ui, "PanelGongNeng/TextureBg/btn_say/sayBg");
            Add(ui, "PanelGongNeng/TextureBg/paihangbang", typeof(PaiHangBangMenu), typeof(PaihangBangItemUI));
            // The leaderboard's backdrop shows only with the leaderboard.
            ui.transform.Find("PanelGongNeng/TextureBg/PiahangbangBg").GetComponent<UISprite>().enabled = false;
            Add(ui, "PanelGongNeng/TextureBg/tangguoNum", typeof(Token));
            Add(ui, "PanelGongNeng/TextureBg/quanNum", typeof(Token)).GetComponent<Token>().tokenType = Token.TokenType.ruchangquan;
            for (int level = 1; level <= 30; level++)
            {
                string path = "PanelGongNeng/TextureBg/xunaguan/XuanguanBg" + ((level - 1) / 10 + 1) + "/bg" + ((level - 1) % 10 / 5 + 1) + "/btn_Level" + level;
                Add(ui, path, typeof(LevelStar)).GetComponent<LevelStar>().levelType = (LevelStar.LevelType)(level - 1);
            }
            Panel(ui, "PanelLibao", typeof(LiBaoMenu), typeof(LiBaoItemUI));
            // One pack shows at a time; the first is the one shown.
            Panel(ui, "PanelLibao/blackBg/guizulibao");
            Panel(ui, "PanelLibao/blackBg/chaozhilibao");
            Panel(ui, "PanelHuoDong", typeof(HuoDongMenu));
            Add(ui, "PanelHuoDong/qiandao", typeof(QianDaoMenu), typeof(QiandaoItemUI));
            Add(ui, "PanelHuoDong/renwu", typeof(RenWuMenu), typeof(RenWuItemUI));
            Add(ui, "PanelHuoDong/chengjiu", typeof(ChengJiuMenu), typeof(ChengjiuItemUI));
            // The achievement rows' progress labels (row 10, VIP, has none).
            int[] rows = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 11, 12, 13, 14, 15 };
            for (int i = 0; i < rows.Length; i++)
                Add(ui, "PanelHuoDong/chengjiu/Scroll View/Grid/task" + rows[i] + "/num", typeof(ChengJiuNumNow)).GetComponent<ChengJiuNumNow>().labelType = (ChengJiuNumNow.LabelType)i;
            // The task and achievement lists, scrolled to their first rows, with the points the
            // cursor stops at lying on the rows in view.
            ScrollList(ui, "PanelHuoDong/renwu/Scroll View", 5, 77, 22, 3);
            ScrollList(ui, "PanelHuoDong/chengjiu/Scroll View", 15, 86, 130, 4);
            Panel(ui, "PanelZhuanPan", typeof(ZhuanPanMenu), typeof(ZhuanPanItemUI));
            Panel(ui, "PanelStore", typeof(StoreMenu), typeof(StoreItemUI));
            Panel(ui, "PanelGuiZu", typeof(VipMenu), typeof(VipItemUI));
            Panel(ui, "PanelHelp", typeof(HelpMenu));
            Panel(ui, "PanelMaoxian", typeof(ShengCunMenu), typeof(ShengCunItemUI));
            Panel(ui, "PanelErci", typeof(ErCiMenu), typeof(TishiMenu));
            Panel(ui, "PanelHuode", typeof(HuoDeMenu), typeof(HuoDeItemUI));
            // The intro panel's prefab carries its script.
            Add((GameObject)Resources.Load("UI/PanelAnim"), "", typeof(StartAnim));
            ConfirmKey(ui);
            ui.SetActive(true);
        }

        private static void BuildLoading()
        {
            Root("Main Camera", typeof(Camera), typeof(AudioSource));
            Root("Loading", typeof(Loading));
        }

        private static void BuildGame()
        {
            Root("Main Camera", typeof(Camera), typeof(AudioSource), typeof(BuyWithMoney));
            Root("SbyPort", typeof(SbyPort));
            Root("GameController", typeof(GameController));
            Root("BackGround", typeof(BackGround));
            GameObject ui = Root("UI Root");
            ui.SetActive(false);
            Add(ui, "", typeof(AudioSource), typeof(GameUIManager));
            Add(ui, "PanelGame", typeof(GameMenu));
            // GameMenu shows the one its mode uses.
            Panel(ui, "PanelGame/LevelBg", typeof(LevelMenu));
            Panel(ui, "PanelGame/maoxianBg", typeof(MaoXianMenu));
            Panel(ui, "PanelStart", typeof(GameStartMenu));
            Panel(ui, "PanelStop", typeof(StopMenu));
            Panel(ui, "PanelOver", typeof(OverMenu));
            Panel(ui, "PanelTishi", typeof(GameErCiMenu));
            Panel(ui, "lianji", typeof(LianJi));
            Panel(ui, "daojishi", typeof(StartDaojishi));
            Panel(ui, "tishi");
            Panel(ui, "PanelGame/addShow");
            Panel(ui, "PanelGame/LevelBg/xinshouTishi");
            // The board's 9 x 8 points, point r + 9c at row r and column c.
            GameUIManager manager = ui.GetComponent<GameUIManager>();
            manager.Pointpos = new Transform[72];
            for (int i = 0; i < 72; i++)
            {
                int row = i % 9, line = i / 9;
                manager.Pointpos[i] = ui.transform.Find("PanelPoints/point" + i);
                manager.Pointpos[i].localPosition = new Vector3(line * 85 + (row % 2) * 42, row * 73, 0);
            }
            ConfirmKey(ui);
            ui.SetActive(true);
        }

        private static void ScrollList(GameObject ui, string path, int rows, float spacing, float top, int points)
        {
            Transform view = ui.transform.Find(path);
            view.Find("Grid").localPosition = new Vector3(-300, top, 0);
            for (int n = 1; n <= rows; n++)
            {
                view.Find("Grid/task" + n).localPosition = new Vector3(0, -spacing * (n - 1), 0);
                view.Find("Grid/task" + n + "/btn_lingqu").localPosition = new Vector3(400, 0, 0);
            }
            for (int k = 1; k <= points; k++)
                view.Find("btn_point" + k).localPosition = new Vector3(100, top - spacing * (k - 1), 0);
        }

        // Return clicks PanelSelect/select/click, as the scene's NGUI key binding did.
        private static void ConfirmKey(GameObject ui)
        {
            Add(ui, "PanelSelect/select/click", typeof(UIKeyBinding));
        }

        private static GameObject Root(string name, params Type[] scripts)
        {
            GameObject g = new GameObject(name);
            Add(g, "", scripts);
            return g;
        }

        private static GameObject Panel(GameObject root, string path, params Type[] scripts)
        {
            GameObject g = Add(root, path, scripts);
            g.SetActive(false);
            return g;
        }

        private static GameObject Add(GameObject root, string path, params Type[] scripts)
        {
            GameObject g = path == "" ? root : root.transform.Find(path).gameObject;
            // GetComponent adds what the object lacks.
            foreach (Type t in scripts) g.GetComponent(t);
            return g;
        }
    }
}
