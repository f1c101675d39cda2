using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using UniRx;
using UnityEngine;
using UnityEngine.Headless;

namespace Start
{
    /// <summary>The menu scenes (NewMain, WorldMap, EnterTutorial) and the menu prefabs the code loads by path
    /// (art is left to the blank placeholders).</summary>
    public static class MenuScenes
    {
        public static void Register()
        {
            Engine.RegisterScene("NewMain", NewMainScene);
            Engine.RegisterScene("WorldMap", WorldMapScene);
            Engine.RegisterScene("EnterTutorial", EnterTutorialScene);
            // The scene the language change loads (LanguageView): the game quits, to start again in the language chosen.
            Engine.RegisterScene("Quit", Application.Quit);
            Engine.RegisterAsset("ShopItem/BoosterItem", () => ShopItemPrefab<ShopItem>("BoosterItem", ShopItemType.Booster).gameObject);
            Engine.RegisterAsset("ShopItem/GemStoneItem", () => ShopItemPrefab<ShopItem>("GemStoneItem", ShopItemType.GemStone).gameObject);
            Engine.RegisterAsset("ShopItem/ShopSkinItem", () => Wire(ShopItemPrefab<ShopSkinItem>("ShopSkinItem", ShopItemType.Skin), "MySkinIcon", "LabelLimit").gameObject);
            Engine.RegisterAsset("Prefabs/Chat/MyTalkSet", () => Wire(Scenes.Make<BaseTalkBox>("MyTalkSet"), "Pivot", "TalkBox", "LabelText").gameObject);
            Engine.RegisterAsset("Prefabs/Chat/OtherTalkSet", () => Wire(Scenes.Make<OtherTalkBox>("OtherTalkSet"), "Pivot", "TalkBox", "LabelText", "ProfileSprite", "LabelTitle").gameObject);
            Engine.RegisterAsset("Prefabs/Chat/ChatItemGrid", () => Scenes.Make<UIWidget>("ChatItemGrid").gameObject);
            Engine.RegisterAsset("Prefabs/UI/icon_new", () => Scenes.Make<UISprite>("icon_new").gameObject);
            // The first tutorial's page in each language (blank art).
            foreach (LanguageType lang in new[] { LanguageType.KR, LanguageType.EN, LanguageType.JP })
                Engine.RegisterAsset("tutorial/" + lang + "_FirstTuto", () => Scenes.Make<UISprite>(lang + "_FirstTuto").gameObject);
        }

        /// <summary>The main menu: the web service kept across loads, the menu with the lobby, inventory and shop
        /// panels (one shown at a time), popups, language, ranking and record views, and the friends screen.</summary>
        static void NewMainScene()
        {
            var ws = SOUWebService.Inst; // made as the game makes it: a "SOUWebService" object kept on load
            var menu = Wire(Scenes.Make<MenuManager>("MenuManager"), "NickNameLabel", "GemStoneLabel", "PowderLabel", "FadeSprite");
            Scenes.Make<BoxCollider>("RequestBlock").gameObject.AddComponent<RequestBlock>();
            Popup();
            Wire(Scenes.Make<ShardPopupPanel>("ShardPopupPanel"), "LabelTitle", "LabelText", "LabelName", "LabelCount", "CardIcon", "ItemIcon").gameObject.AddComponent<BoxCollider>();
            GameObject deckRow = Engine.BuildAsset(() => Wire(Scenes.Make<VSDeckItem>("VSDeckItem"), "LabelDeckName", "LabelDeckCount").gameObject.AddComponent<BoxCollider>().gameObject);
            BattlePanel lobby = Lobby(deckRow);
            var inventory = Scenes.Make<Transform>("Inventory");
            menu.Panels = new[] { lobby.gameObject, inventory.gameObject, Shop() };
            // What each menu button runs once its panel is shown (the shop fills itself when enabled).
            InvenPanelManager cards = Inventory(inventory, deckRow);
            EventDelegate[] onShow = { new EventDelegate(lobby, "InitVSPanel"), new EventDelegate(() => { cards.InitInventory(); DeckSelector.Inst.Init(); }), new EventDelegate() };
            for (int i = 0; i < menu.Panels.Length; i++)
            {
                var button = On(Scenes.Make<UISprite>("Btn" + menu.Panels[i].name, menu.transform), null, null).gameObject.AddComponent<MenuButton>();
                button.MenuCtrl = menu;
                button.Index = i;
                button.OnClickMethod = onShow[i];
            }

            var language = Scenes.Make<UIPanel>("LanguageView").gameObject.AddComponent<LanguageView>();
            language.gameObject.AddComponent<BoxCollider>();
            foreach (string lang in new[] { "KR", "EN", "JP" }) On(Scenes.Make<UISprite>(lang, language.transform), language, "Set" + lang);
            On(Scenes.Make<UISprite>("BtnLanguage", menu.transform), language, "Open");

            var ranking = View<RankingView, RankingItem, UserRankData>("RankingView", "LabelRanking", "LabelNickName", "LabelScore", "IconRank");
            Wire(ranking, "SearchInput");
            On(Scenes.Make<UISprite>("Search", ranking.transform), ranking, "OnSearch");
            On(Scenes.Make<UISprite>("BtnRanking", menu.transform), ranking, "Open");
            var records = View<BattleRecordView, BattleRecordItem, BattleRecordData>("BattleRecordView", "IconProfile", "LabelUserName", "IconRank", "LabelResult");
            Wire(records, "LabelBattleEntirly");
            On(lobby.BtnBattleRecord, records, "Open");

            UIFriend friend = FriendsScreen();
            On(Scenes.Make<UISprite>("BtnFriend", menu.transform), friend, "Open");
            var chat = Wire(Scenes.Make<UIChat>("UIChat", friend.FriendPanel.transform), "ChatTitle", "StateIcon", "ChatInput", "ChatView", "ChatScrollView");
            chat.ChatView.gameObject.AddComponent<BoxCollider>();
            On(Scenes.Make<UISprite>("Send", chat.transform), chat, "OnChat");
            Episodes(ws, menu.transform);
        }

        /// <summary>The episode screen is not among the scripts: a button per episode of the title's list (BtnEpisodeN)
        /// selects an owned or open one and loads its world map, or buys one not owned.</summary>
        static void Episodes(SOUWebService ws, Transform parent)
        {
            foreach (int id in ws.CachingEpisodeData.Keys.ToList())
            {
                int episode = id;
                On(Scenes.Make<UISprite>("BtnEpisode" + id, parent), null, null).gameObject.AddComponent<NGUIBasicButton>().OnClickMethod = new EventDelegate(() =>
                {
                    SOUEpisodeData data = ws.CachingEpisodeData[episode];
                    if (data.DataType != SOUEpisodeData.Type.NotEpi)
                    {
                        DataManager.Inst.SelectEpisodeID = episode;
                        DataManager.Inst.SelectEpisodeType = (CardTypes.EpisodeType)data.EpisodeType;
                        DataManager.Inst.AsyncLoadScene("WorldMap");
                        return;
                    }
                    ws.BuyEpisode(data.ShopID, episode).Subscribe(r =>
                    {
                        Debug.Log("BuyEpisode " + episode + ": " + r.ResultCode);
                        if (r.ResultCode != 0) return;
                        data.DataType = SOUEpisodeData.Type.MyEpi;
                        ws.CachingEpisodeData[episode] = data;
                        ws.UpdateUserInfo();
                    });
                });
            }
        }

        /// <summary>The lobby: battle modes as toggles, the deck rows to battle with, the rank view and the event panel.</summary>
        static BattlePanel Lobby(GameObject deckRow)
        {
            var lobby = Wire(Scenes.Make<BattlePanel>("Lobby"), "DeckSelectTitle", "DeckSelectScrollPanel", "NormalBattleToggle", "RankBattleToggle", "EventBattleToggle",
                "BtnBattleEntirly", "LabelBattleScore", "LabelBattleEntirly", "IconRank", "BtnBattleRecord", "RebellionPanel", "EventPanel", "EventPopUp", "TempEventBattleIcon", "TempRankBattleIcon");
            lobby.BattleDeckPrefab = deckRow;
            lobby.DeckSelectScrollView = lobby.DeckSelectScrollPanel.gameObject.AddComponent<UIScrollView>();
            lobby.ParentGrid = Scenes.Make<UIGrid>("DeckGrid", lobby.DeckSelectScrollPanel.transform);
            lobby.BattleDeckParent = lobby.ParentGrid.gameObject;
            lobby.NormalBattleToggleCollider = On(lobby.NormalBattleToggle, lobby, "OnNormalBattle").GetComponent<BoxCollider>();
            lobby.RankBattleToggleCollider = On(lobby.RankBattleToggle, lobby, "OnRankBattle").GetComponent<BoxCollider>();
            lobby.EventBattleToggleCollider = On(lobby.EventBattleToggle, lobby, "OnEventMenu").GetComponent<BoxCollider>();
            foreach (UIToggle toggle in new[] { lobby.NormalBattleToggle, lobby.RankBattleToggle, lobby.EventBattleToggle }) toggle.group = 1;
            lobby.NormalBattleToggle.value = true;
            Wire(lobby.RebellionPanel, "GroupScoreBlock", "LabelUserScore", "LeftScoreGuage", "LabelLeftTitle", "LabelLeftScore", "LeftWhiteBack", "RightScoreGuage",
                "LabelRightTitle", "LabelRightScore", "RightWhiteBack", "GroupSelectPopup", "GroupPopupIcon", "GroupSelectTitle");
            Rebellion rebellion = lobby.RebellionPanel;
            On(Scenes.Make<UISprite>("SelectLeft", rebellion.transform), rebellion, "OnSelectLeft");
            On(Scenes.Make<UISprite>("SelectRight", rebellion.transform), rebellion, "OnSelectRight");
            On(Scenes.Make<UISprite>("Confirm", rebellion.GroupSelectPopup.transform), rebellion, "OnSelectGroup");
            On(Scenes.Make<UISprite>("Close", rebellion.GroupSelectPopup.transform), rebellion, "CloseGroupSelectPopup");
            rebellion.GroupSelectPopup.gameObject.SetActive(false); // the confirm of a side picked
            return lobby;
        }

        /// <summary>The inventory panel's pages of card slots; its manager, the card detail and the deck list stay
        /// active outside it, as the shop and the post box add cards while it is hidden.</summary>
        static InvenPanelManager Inventory(Transform panel, GameObject deckRow)
        {
            var manager = Scenes.Make<InvenPanelManager>("InvenPanelManager");
            for (int p = 0; p < 3; p++)
            {
                var page = Scenes.Make<UISprite>("Page" + p, panel);
                page.gameObject.AddComponent<UIGrid>();
                var inven = page.gameObject.AddComponent<InvenPanel>();
                inven.ThisSprite = page;
                for (int i = 0; i < 8; i++)
                {
                    var card = Wire(Scenes.Make<InvenCard>("Card", Scenes.Make<UISprite>("Slot" + i, page.transform).transform), "SpCount", "EmptyCardIcon", "DeckLimitIcon", "SpImg");
                    // A tapped card is seen (its new mark goes) and its detail asked of the server.
                    On(card, null, null).gameObject.AddComponent<NGUIBasicButton>().OnClickMethod = new EventDelegate(() => { card.DestroyNewIcon(); SOUWebService.Inst.CheckShardAction(card); });
                    inven.InvenCards.Add(card);
                }
                manager.InvenPanels.Add(inven);
            }
            var detail = Wire(Scenes.Make<DetailPopup>("DetailPopup"), "LabelName", "LabelCount", "LabelMakePowder", "LabelDismantlePowder", "ButtonMake", "ButtonDismantle");
            On(detail.ButtonMake, detail, "OnMake");
            On(detail.ButtonDismantle, detail, "OnDismantle");
            On(Scenes.Make<UISprite>("Close", detail.transform), detail, "Close");
            var decks = Wire(Scenes.Make<DeckSelector>("DeckSelector"), "DeckGrid");
            decks.DeckItemPrefab = deckRow;
            return manager;
        }

        /// <summary>The shop: its four grids and tabs, and the buy panel whose pop-up also opens boosters.</summary>
        static GameObject Shop()
        {
            var shop = Wire(Scenes.Make<ShopManager>("Shop"), "LabelTicketCount", "LabelSkinPrice", "GridBooster", "GridSSkin", "GridFSkin", "GridGemStone",
                "ToggleBooster", "ToggleSSkin", "ToggleFSKin", "ToggleGemStone", "ItemBuyPanel");
            foreach (UIToggle toggle in new[] { shop.ToggleBooster, shop.ToggleSSkin, shop.ToggleFSKin, shop.ToggleGemStone }) toggle.group = 2;
            shop.ToggleBooster.value = true;
            BuyPanel buy = Wire(shop.ItemBuyPanel, "BayPopUp", "Black", "PopupPriceLabel", "TicketBay", "GemStoneBuy", "SkinBuyButton");
            buy.gameObject.AddComponent<BoxCollider>();
            var pack = Wire(buy.BayPopUp.gameObject.AddComponent<BoosterBayPopUp>(), "BayShardImg", "BayShardCutImg", "CuttingLine", "ShardWidet",
                "TriAngleVertical:3", "TriAngleHorizontal:3", "BayBtn", "OneBay", "MaxBay", "MoveJual", "BlackCollider");
            // A booster holds five cards.
            pack.ShardCard = Enumerable.Range(0, 5).Select(i => Wire(Scenes.Make<EditorCard>("Card" + i, pack.ShardWidet.transform), "SpImg")).ToList();
            pack.OneBayCollider = On(pack.OneBay, pack, "BayBtnClick").GetComponent<BoxCollider>();
            pack.MaxBayCollider = pack.MaxBay.gameObject.AddComponent<BoxCollider>();
            pack.ShardScript = buy;
            pack.Price = 100;
            // The pack's torn-off top above it, the buy buttons below (a swipe from the top down past them tears the
            // pack; one from MaxBay to OneBay swipes a card away).
            pack.BayShardCutImg.cachedTransform.localPosition = new Vector3(0, 150, 0);
            pack.OneBay.cachedTransform.localPosition = new Vector3(-120, -300, 0);
            pack.MaxBay.cachedTransform.localPosition = new Vector3(120, -300, 0);
            buy.TicketBay.cachedTransform.localPosition = new Vector3(0, -400, 0);
            // The ticket button opens the selected pack with a ticket: the same pop-up on the same widgets, of the
            // Ticket type, whose buy button is TicketBay.
            var ticket = buy.TicketBay.gameObject.AddComponent<BoosterBayPopUp>();
            foreach (FieldInfo f in typeof(BoosterBayPopUp).GetFields()) f.SetValue(ticket, f.GetValue(pack));
            ticket.shardType = BoosterBayPopUp.ShardType.Ticket;
            ticket.OneBay = buy.TicketBay;
            ticket.OneBayCollider = On(buy.TicketBay, ticket, "BayBtnClick").GetComponent<BoxCollider>();
            buy.BayShardImg = pack.BayShardImg;
            buy.BayShardCutImg = pack.BayShardCutImg;
            buy.BayBtn = pack.BayBtn;
            buy.OneBay = pack.OneBay;
            buy.MaxBay = pack.MaxBay;
            On(buy.SkinBuyButton, shop, "BuySkin");
            On(buy.GemStoneBuy, shop, "BuyGemStone");
            buy.BayPopUp.gameObject.SetActive(false);
            buy.Black.gameObject.SetActive(false);
            return shop.gameObject;
        }

        /// <summary>A list view (ranking, battle records): a panel, its grid and the row prefab with the labels and icons named.</summary>
        static TView View<TView, TItem, TData>(string name, params string[] rowFields) where TView : BaseView<TView, TData, TItem> where TItem : BaseItem<TData>
        {
            var view = Wire(Scenes.Make<UIPanel>(name).gameObject.AddComponent<TView>(), "ItemParent");
            view.ItemGrid = view.ItemParent.gameObject.AddComponent<UIGrid>();
            view.PaddingY = 10;
            view.ObjRankingItem = Engine.BuildAsset(() => Wire(Scenes.Make<UISprite>(typeof(TItem).Name).gameObject.AddComponent<TItem>(), rowFields).gameObject);
            On(Scenes.Make<UISprite>("Close", view.transform), view, "Close");
            return view;
        }

        /// <summary>The world map: the map factory with its labels, node popup, fade, episode maps and node icons;
        /// stage buttons with the scene fade they load the tutorial through, the friends screen and the popup.</summary>
        static void WorldMapScene()
        {
            var map = Wire(Scenes.Make<SOUMapFactory>("SOUMapFactory"), "LabelEpisodeName", "LabelNickName", "LabelPowder", "LabelGemStone", "ProfileIcon", "NodePopup", "FadePanel", "SpriteSideBlack");
            var popup = Wire(map.NodePopup, "RewardIcons:3", "RewardCounts:3");
            On(Scenes.Make<UISprite>("Start", popup.transform), popup, "OnStart");
            On(Scenes.Make<UISprite>("Close", popup.transform), popup, "Close");
            popup.gameObject.SetActive(false);
            map.FadePanel.gameObject.SetActive(false);
            // Episode 1's map has the scenarios 1-3, episode 2's the scenario 4 (as on the server).
            map.EpiMaps[1] = new EpiMapSet { Name = "EPI_SOU", Map = MapPrefab(1, 2, 3) };
            map.EpiMaps[2] = new EpiMapSet { Name = "EPI_BLACKSTAR", Map = MapPrefab(4) };
            foreach (SOUMapFactory.IconType type in Enum.GetValues(typeof(SOUMapFactory.IconType)))
                map.OpenIcons[type] = Engine.BuildAsset(() => Scenes.Make<SOUNodeIcon>(type.ToString()).gameObject);
            On(Scenes.Make<UISprite>("BtnMainMenu", map.transform), map, "OnMainMenu");
            On(Scenes.Make<UISprite>("BtnFriend", map.transform), map, "OnFriendMenu");
            var fade = Scenes.Make<UIPanel>("FadeAsyncLoad");
            fade.alpha = 0;
            var load = fade.gameObject.AddComponent<FadeAsyncLoad>();
            fade.gameObject.SetActive(false);
            for (int stage = 1; stage <= 3; stage++)
            {
                var button = Scenes.Make<BtnStageData>("Stage" + stage);
                button.StageNumber = stage.ToString();
                // A tap selects the stage, then the fade loads the tutorial that plays it.
                var tap = On(button.gameObject.AddComponent<UISprite>(), null, null).gameObject.AddComponent<UIButton>();
                tap.onClick.Add(new EventDelegate(button, "SetStageNumber"));
                tap.onClick.Add(new EventDelegate(() => button.StartCoroutine(load.Load("Tutorial"))));
            }
            FriendsScreen();
            Popup();
        }

        /// <summary>An episode's map: its nodes, tapped for their popup.</summary>
        static GameObject MapPrefab(params int[] nodes)
        {
            return Engine.BuildAsset(() =>
            {
                var manager = Scenes.Make<SOUNodeManager>("Map");
                foreach (int id in nodes)
                {
                    var node = Scenes.Make<SOUNode>("Node" + id, manager.transform);
                    node.NodeID = id;
                    node.gameObject.AddComponent<BoxCollider>();
                    manager.Nodes.Add(node);
                }
                return manager.gameObject;
            });
        }

        /// <summary>The tutorial menu: four tutorial nodes on a line, the highlight behind them, the fade, skip and the popup.</summary>
        static void EnterTutorialScene()
        {
            var tuto = Scenes.Make<global::EnterTutorial>("EnterTutorial");
            tuto.LinePos = new System.Collections.Generic.List<float> { -360, -180, 0, 180 };
            for (int i = 0; i < 4; i++)
            {
                var node = Scenes.Make<UISprite>("Node" + i, tuto.transform);
                tuto.Nodes.Add(node);
                tuto.NodesBox.Add(On(node, tuto, "StartTutorial_" + (i + 1)).GetComponent<BoxCollider>());
            }
            Wire(tuto, "BackWhite", "Fade");
            tuto.FadeCollider = tuto.Fade.gameObject.AddComponent<BoxCollider>();
            On(Scenes.Make<UISprite>("Skip", tuto.transform), tuto, "SkipTuto");
            Popup();
        }

        /// <summary>The popup (alerts and choices): its texts, card view and the two buttons.</summary>
        internal static void Popup()
        {
            var popup = Scenes.Make<UISprite>("BasicPopup");
            popup.gameObject.AddComponent<BoxCollider>();
            var script = Wire(popup.gameObject.AddComponent<global::BasicPopup>(), "Title", "InnerText", "LabelNegative", "LabelPositive", "LabelCardCount", "LabelCardName", "ButtonNegative", "ButtonPositive", "CardSprite");
            On(script.ButtonNegative, script, "OnNegative");
            On(script.ButtonPositive, script, "OnPositive");
        }

        /// <summary>The friends screen (hidden): friend and invitation rows and the post box.</summary>
        static UIFriend FriendsScreen()
        {
            var friend = Wire(Scenes.Make<UIFriend>("UIFriend"), "FriendPanel");
            friend.FriendGrid = Scenes.Make<UIGrid>("FriendGrid", friend.FriendPanel.transform);
            friend.InviteGrid = Scenes.Make<UIGrid>("InviteGrid", friend.FriendPanel.transform);
            friend.PostReuseGrid = Scenes.Make<UIReuseGrid>("PostGrid", friend.FriendPanel.transform);
            On(Scenes.Make<UISprite>("Close", friend.FriendPanel.transform), friend, "Close");
            friend.FriendPanel.gameObject.SetActive(false);
            friend.FriendItemPrefab = Engine.BuildAsset(() =>
            {
                var item = Wire(Scenes.Make<FriendItem>("FriendItem"), "ProfileIcon", "Title", "SubTitle", "StateSprite", "StateButton", "DeleteButton");
                On(item.StateButton.gameObject.AddComponent<UISprite>(), item, "OnStateButton");
                On(item.DeleteButton, item, "OnDelete");
                return item.gameObject;
            });
            friend.InviteItemPrefab = Engine.BuildAsset(() =>
            {
                var item = Wire(Scenes.Make<InviteItem>("InviteItem"), "ProfileIcon", "Title", "SubTitle");
                On(Scenes.Make<UISprite>("Accept", item.transform), item, "OnPositive");
                On(Scenes.Make<UISprite>("Deny", item.transform), item, "OnNegative");
                return item.gameObject;
            });
            friend.PostReuseGrid.CellPrefab = Engine.BuildAsset(() =>
            {
                var item = Wire(Scenes.Make<ReusePostItem>("PostItem"), "ProfileIcon", "Title", "SubTitle", "CardIcon", "CardCount", "DeleteButton", "BonusIcon", "LabelBonusCount", "BonusProfile");
                On(item.DeleteButton.gameObject.AddComponent<UISprite>(), item, "OnDelete");
                return item.gameObject;
            });
            return friend;
        }

        /// <summary>A shop row of the type: its icon, texts, highlight and price, and a collider to tap.</summary>
        static T ShopItemPrefab<T>(string name, ShopItemType type) where T : ShopItem
        {
            var item = Wire(Scenes.Make<T>(name), "ShopIcon", "LabelTitle", "LabelSubTitle", "White", "LabelPrice");
            item.Type = type;
            item.gameObject.AddComponent<UISprite>();
            item.gameObject.AddComponent<BoxCollider>();
            return item;
        }

        /// <summary>Gives each named field of the script a child object of that name carrying the field's type
        /// ("Name:N" fills a list field with N of them).</summary>
        static T Wire<T>(T owner, params string[] fields) where T : Component
        {
            foreach (string spec in fields)
            {
                string[] p = spec.Split(':');
                FieldInfo field = owner.GetType().GetField(p[0]);
                if (p.Length == 1)
                {
                    field.SetValue(owner, Child(owner.transform, p[0], field.FieldType));
                    continue;
                }
                var list = (IList)Activator.CreateInstance(field.FieldType);
                for (int i = 0; i < int.Parse(p[1]); i++) list.Add(Child(owner.transform, p[0] + i, field.FieldType.GetGenericArguments()[0]));
                field.SetValue(owner, list);
            }
            return owner;
        }

        static object Child(Transform parent, string name, Type type)
        {
            Transform child = Scenes.Make<Transform>(name, parent);
            return type == typeof(Transform) ? child : type == typeof(GameObject) ? child.gameObject : (object)child.gameObject.AddComponent(type);
        }

        /// <summary>Makes the object a button: a collider and an NGUIBasicButton that runs the target's method when
        /// tapped (no target: the collider only, for a button script of its own).</summary>
        static T On<T>(T c, MonoBehaviour target, string method) where T : Component
        {
            if (c.GetComponent<Collider>() == null) c.gameObject.AddComponent<BoxCollider>();
            if (target != null) c.gameObject.AddComponent<NGUIBasicButton>().OnClickMethod = new EventDelegate(target, method);
            return c;
        }
    }
}
