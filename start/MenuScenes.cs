using System.Reflection;
using UnityEngine;
using UnityEngine.Headless;

namespace Start
{
    /// <summary>The main menu's scene and the menu prefabs the code loads by path (art is left to the blank placeholders).</summary>
    public static class MenuScenes
    {
        public static void Register()
        {
            Engine.RegisterScene("NewMain", NewMain);
            Engine.RegisterAsset("ShopItem/BoosterItem", () => ShopItemPrefab<ShopItem>("BoosterItem", ShopItemType.Booster));
            Engine.RegisterAsset("ShopItem/GemStoneItem", () => ShopItemPrefab<ShopItem>("GemStoneItem", ShopItemType.GemStone));
            Engine.RegisterAsset("ShopItem/ShopSkinItem", () => Wire(ShopItemPrefab<ShopSkinItem>("ShopSkinItem", ShopItemType.Skin), "MySkinIcon", "LabelLimit").gameObject);
            Engine.RegisterAsset("Prefabs/Chat/MyTalkSet", () => Wire(Scenes.Make<BaseTalkBox>("MyTalkSet"), "Pivot", "TalkBox", "LabelText").gameObject);
            Engine.RegisterAsset("Prefabs/Chat/OtherTalkSet", () => Wire(Scenes.Make<OtherTalkBox>("OtherTalkSet"), "Pivot", "TalkBox", "LabelText", "ProfileSprite", "LabelTitle").gameObject);
            Engine.RegisterAsset("Prefabs/Chat/ChatItemGrid", () => Scenes.Make<UIWidget>("ChatItemGrid").gameObject);
            Engine.RegisterAsset("Prefabs/UI/icon_new", () => Scenes.Make<UISprite>("icon_new").gameObject);
        }

        /// <summary>The main menu as the friends screen and its post box need it: menu, popups, request block, inventory.</summary>
        static void NewMain()
        {
            Wire(Scenes.Make<MenuManager>("MenuManager"), "NickNameLabel", "GemStoneLabel", "PowderLabel", "FadeSprite");
            Scenes.Make<BoxCollider>("RequestBlock").gameObject.AddComponent<RequestBlock>();
            var popup = Scenes.Make<UISprite>("BasicPopup");
            popup.gameObject.AddComponent<BoxCollider>();
            Wire(popup.gameObject.AddComponent<BasicPopup>(), "Title", "InnerText", "LabelNegative", "LabelPositive", "LabelCardCount", "LabelCardName", "ButtonNegative", "ButtonPositive", "CardSprite");
            Wire(Scenes.Make<ShardPopupPanel>("ShardPopupPanel"), "LabelTitle", "LabelText", "LabelName", "LabelCount", "CardIcon", "ItemIcon").gameObject.AddComponent<BoxCollider>();
            Scenes.Make<InvenPanelManager>("InvenPanelManager");

            var friend = Wire(Scenes.Make<UIFriend>("UIFriend"), "FriendPanel");
            friend.FriendGrid = Scenes.Make<UIGrid>("FriendGrid", friend.FriendPanel.transform);
            friend.InviteGrid = Scenes.Make<UIGrid>("InviteGrid", friend.FriendPanel.transform);
            friend.PostReuseGrid = Scenes.Make<UIReuseGrid>("PostGrid", friend.FriendPanel.transform);
            friend.FriendPanel.gameObject.SetActive(false);
            friend.FriendItemPrefab = Engine.BuildAsset(() =>
            {
                var item = Wire(Scenes.Make<FriendItem>("FriendItem"), "ProfileIcon", "Title", "SubTitle", "StateSprite", "StateButton", "DeleteButton");
                Button(item.StateButton.gameObject.AddComponent<UISprite>(), item, "OnStateButton");
                Button(item.DeleteButton, item, "OnDelete");
                return item.gameObject;
            });
            friend.InviteItemPrefab = Engine.BuildAsset(() =>
            {
                var item = Wire(Scenes.Make<InviteItem>("InviteItem"), "ProfileIcon", "Title", "SubTitle");
                Button(Scenes.Make<UISprite>("Accept", item.transform), item, "OnPositive");
                Button(Scenes.Make<UISprite>("Deny", item.transform), item, "OnNegative");
                return item.gameObject;
            });
            friend.PostReuseGrid.CellPrefab = Engine.BuildAsset(() =>
            {
                var item = Wire(Scenes.Make<ReusePostItem>("PostItem"), "ProfileIcon", "Title", "SubTitle", "CardIcon", "CardCount", "DeleteButton", "BonusIcon", "LabelBonusCount", "BonusProfile");
                Button(item.DeleteButton.gameObject.AddComponent<UISprite>(), item, "OnDelete");
                return item.gameObject;
            });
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

        /// <summary>Gives each named field of the script a child object of that name carrying the field's type.</summary>
        static T Wire<T>(T owner, params string[] fields) where T : Component
        {
            foreach (string name in fields)
            {
                FieldInfo field = owner.GetType().GetField(name);
                Transform child = Scenes.Make<Transform>(name, owner.transform);
                field.SetValue(owner, field.FieldType == typeof(Transform) ? child : (object)child.gameObject.AddComponent(field.FieldType));
            }
            return owner;
        }

        /// <summary>A button that runs the target's method when tapped.</summary>
        static void Button(UISprite sprite, MonoBehaviour target, string method)
        {
            sprite.gameObject.AddComponent<BoxCollider>();
            var button = sprite.GetComponent<UIButton>() ?? sprite.gameObject.AddComponent<UIButton>();
            button.onClick.Add(new EventDelegate(target, method));
        }
    }
}
