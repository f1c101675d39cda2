/*
 * Builds the battle scenes and their prefabs in code and registers them with the headless engine.
 * Register stores factories under asset paths (cards, effects, tutorial slides) and under scene
 * names. Each scene factory runs Board, which creates the camera, fields, managers, hands, target
 * panels, buttons and popups, and loads the card and effect prefabs by the same paths Register
 * stores them under. Wire fills every still-empty serialized object field with a child object, so
 * each builder first sets the fields it cares about, then wires, then positions the sub-objects
 * that wiring made.
 */
using System;
using System.Reflection;
using CardTypes;
using UnityEngine;
using UnityEngine.Headless;
using Object = UnityEngine.Object;

namespace Start
{
    /// <summary>
    /// The battle scenes (Battle, Single, Tutorial: one board, each with its own battle manager) and
    /// the card and effect prefabs they load. The board: 6 unit fields a side (even index front row,
    /// odd back row; columns (0,1), (2,3), (4,5), the top side mirrored so column 0 faces column 2),
    /// 3 spell fields a side, the hands below.
    /// </summary>
    public static class BattleScenes
    {
        public static void Register()
        {
            // Card runs Wire before setUp, so Stun and its Anim already exist when the stun
            // animation object is hidden here.
            Engine.RegisterAsset("Prefabs/UnitCard", () => Card<UnitCard>("UnitCard", c => c.Stun.Anim.gameObject.SetActive(false)));
            Engine.RegisterAsset("Prefabs/MagicCard", () => Card<MagicCard>("MagicCard"));
            Engine.RegisterAsset("Prefabs/DmgEffect", () => Wire(Scenes.Make<DmgEffect>("DmgEffect")).gameObject);
            Engine.RegisterAsset("Prefabs/DropEffect", () => Wire(Scenes.Make<DropEffect>("DropEffect")).gameObject);
            Engine.RegisterAsset("Prefabs/PlayerDamage", () => Scenes.Make<BasicObject>("PlayerDamage").gameObject);
            // The revive prefab is the animator object with a tk2dBasicEffectBase added; it is
            // never passed through Wire.
            Engine.RegisterAsset("Prefabs/Revive", () => Scenes.Make<tk2dSpriteAnimator>("Revive").gameObject.AddComponent<tk2dBasicEffectBase>().gameObject);
            // The list alternates a path under "Effect/" and the component its object carries, and
            // must keep an even length because Pairs reads two entries at a time. Buff and DeBuff
            // share BuffEffect, and Smoke with Transform gets a bare object.
            foreach (var e in new object[] {
                "Death", typeof(DeathEffect), "Long", typeof(LongAttack), "Buff", typeof(BuffEffect), "DeBuff", typeof(BuffEffect),
                "Berserk", typeof(SimpleEffect), "Berserker", typeof(Berserker), "EffRevenge", typeof(EffRevenge),
                "EffTrickOfJungyeong", typeof(SimpleEffect), "DestructionOfTheUniverse", typeof(SimpleEffect),
                "Magic/Public/RangeShort", typeof(SimpleEffect), "Magic/Public/RangeLong", typeof(SimpleEffect),
                "SummonFail", typeof(Animator), "Smoke", typeof(Transform), "Treason", typeof(tk2dSpriteAnimator),
                "InfoBurst", typeof(InfoBurst), "CutSceneTreason", typeof(SimpleEffect), "CutSceneChisung", typeof(SimpleEffect),
                "MgAngry", typeof(EffMGAngry), "MgHowling", typeof(tk2dSpriteAnimator), "IceProtect", typeof(tk2dSpriteAnimator),
                "ArrowRainHit", typeof(SimpleEffect), "Sniping", typeof(Tk2dSniping), "FuselageSight", typeof(EffFuselageSight),
                "NetTrap", typeof(SimpleEffect), "Banned", typeof(Tk2dBanned),
                "Magic/BLACKSTAR_EXTROVERSION/eff_159", typeof(EffInformAgainstFalse), "Magic/SOU_EP0/SummonIce", typeof(EffSummonIce),
                "Magic/SOU_EP0/SummonWind", typeof(EffSummonWind), "Magic/SOU_EP0/RedMoon", typeof(SimpleEffect),
                "Magic/CHUNGYA/CostSlash", typeof(SimpleEffect), "Magic/BLACKSTAR_EP1/MGRush", typeof(SimpleEffect) }.Pairs())
                Effect("Effect/" + e.Key, e.Value);
            // Played from the caster's episode.
            foreach (EpisodeType ep in Enum.GetValues(typeof(EpisodeType)))
            {
                // One set per episode value, so each path reads like
                // "Effect/Magic/<episode>/SummonFire"; every episode gets the same three effects.
                Effect("Effect/Magic/" + ep + "/SummonFire", typeof(EffSummonFire));
                Effect("Effect/Magic/" + ep + "/Spark", typeof(SimpleEffect));
                Effect("Effect/Magic/" + ep + "/VillageAttack", typeof(EffVillageAttack));
            }
            foreach (LanguageType lang in Enum.GetValues(typeof(LanguageType)))
            {
                // Each language gets its own path, but the factory builds the same slide for every
                // language; each slide gets a collider for taps.
                Engine.RegisterAsset("tutorial/" + lang + "_Tuto1Slide", () => Wire(Scenes.Make<TutoUnit>("Tuto1Slide")).gameObject.AddComponent<BoxCollider>().gameObject);
                Engine.RegisterAsset("tutorial/" + lang + "_Tuto2Slide", () => Wire(Scenes.Make<TutorialSlide>("Tuto2Slide")).gameObject.AddComponent<BoxCollider>().gameObject);
                Engine.RegisterAsset("tutorial/" + lang + "_Tuto3Slide", () => Wire(Scenes.Make<NewTutoSlide>("Tuto3Slide")).gameObject.AddComponent<BoxCollider>().gameObject);
            }
            // Each scene differs only in the manager type Board creates; the tutorial names its
            // manager object "GMTutorial" instead of "GM".
            Engine.RegisterScene("Battle", () => Board<GM>("GM"));
            Engine.RegisterScene("Single", () => Board<GMSingleMode>("GM"));
            Engine.RegisterScene("Tutorial", () => Board<GMTutorial>("GMTutorial"));
        }

        /// <summary>
        /// Reads the flat list as pairs: index i is cast to the path and i + 1 to the type, so a
        /// misplaced entry throws on the cast while the loop iterates.
        /// </summary>
        static System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<string, Type>> Pairs(this object[] list)
        {
            for (int i = 0; i < list.Length; i += 2)
                yield return new System.Collections.Generic.KeyValuePair<string, Type>((string)list[i], (Type)list[i + 1]);
        }

        static void Effect(string path, Type component)
        {
            // The lambda captures path and component, so each registered factory builds its own
            // effect. Transform means a plain object; any other type is added to the object and
            // then wired.
            Engine.RegisterAsset(path, () => component == typeof(Transform) ? Scenes.Make<Transform>(path).gameObject
                : Wire(Scenes.Make<Transform>(path).gameObject.AddComponent(component)).gameObject);
        }

        /// <summary>A card prefab: tagged for the raycasts that pick it, with a collider (a unit's stun effect hidden).</summary>
        static GameObject Card<T>(string name, Action<T> setUp = null) where T : Card
        {
            // The tag equals the prefab name, so unit cards are tagged "UnitCard" and spell cards
            // "MagicCard".
            var card = Wire(Scenes.Make<T>(name));
            if (setUp != null) setUp(card);
            card.tag = name;
            card.gameObject.AddComponent<BoxCollider>();
            return card.gameObject;
        }

        /// <summary>A button on the object's collider: a release on it calls the method of the target.</summary>
        static BasicButton Button(GameObject go, MonoBehaviour target, string method)
        {
            var button = go.AddComponent<BasicButton>();
            button.UpMethod = new EventDelegate(target, method);
            // DownMethod gets an empty delegate, so a press does nothing and only the release
            // calls the target method.
            button.DownMethod = new EventDelegate();
            return button;
        }

        /// <summary>
        /// Throws if the asset at the path is not a GameObject.
        /// </summary>
        static GameObject Prefab(string path) { return (GameObject)Resources.Load(path); }

        static void Board<T>(string name) where T : GM
        {
            // Builds one battle board. The order matters: show cards, hands, targets and other
            // fields are assigned before each owner is wired, because Wire only fills fields that
            // are still empty.
            var cam = Scenes.Make<Camera>("Main Camera");
            cam.tag = "MainCamera";
            cam.transform.position = new Vector3(0, 0, -10);

            var board = Scenes.Make<Transform>("Board");
            var fm = Scenes.Make<FieldManager>("FieldManager");
            // Both unit arrays use the index layout of Fields: even index front row, odd back row,
            // two per column.
            fm.BottomUnitField = Fields<Field>(board, true, 6);
            fm.TopUnitField = Fields<Field>(board, false, 6);
            fm.BottomMagicField = Fields<Field>(board, true, 3);
            fm.TopMagicField = Fields<Field>(board, false, 3);

            var am = Scenes.Make<ArcaneManager>("ArcaneManager");
            am.ArcaneListGrid = Scenes.Make<UIGrid>("ArcaneList", am.transform);
            am.ArcaneListGrid.transform.position = new Vector3(-4, 0, -2);
            am.ChainScale = new Vector3(1.5f, 1.5f, 1f);
            am.ChainCardScale = new Vector3(0.6f, 0.6f, 1f);
            am.BottomShowCard = Wire(Scenes.Make<GraveShowCard>("BottomShowCard", am.transform));
            // Only the bottom show card sets Type to true; the top one keeps its default.
            am.BottomShowCard.Type = true;
            am.TopShowCard = Wire(Scenes.Make<GraveShowCard>("TopShowCard", am.transform));
            // Wired last, so the grid and show cards set above stay as they are and only the
            // remaining empty fields get children.
            Wire(am);

            var info = Wire(Scenes.Make<UIUserInfo>("UIUserInfo"));
            info.BottomInfo.transform.position = new Vector3(-5, -3, 0);
            info.TopInfo.transform.position = new Vector3(-5, 3, 0);

            var gm = Scenes.Make<T>(name);
            gm.UnitPrefab = Prefab("Prefabs/UnitCard");
            gm.MagicPrefab = Prefab("Prefabs/MagicCard");
            gm.UnitHandController = Scenes.Make<GM.UnitHand>("UnitHand", gm.transform);
            gm.UnitHandController.CardPrefab = gm.UnitPrefab;
            gm.MagicHandController = Scenes.Make<GM.MagicHand>("MagicHand", gm.transform);
            gm.MagicHandController.CardPrefab = gm.MagicPrefab;
            // Both hands sit at the same spot below the board; keeping only one active at a time
            // stops them overlapping.
            gm.UnitHandController.transform.position = gm.MagicHandController.transform.position = new Vector3(0, -6, -3);
            gm.MagicHandController.gameObject.SetActive(false); // the unit hand is shown first (SwapButton)
            gm.Targeting = Scenes.Make<GM.TargetControl>("Targeting", gm.transform);
            // Builds the markers for each side from that side's unit fields, so the fields must
            // exist first.
            foreach (var sector in new[] { SectorType.Bottom, SectorType.Top })
                Targets(gm.Targeting.transform, sector == SectorType.Bottom ? fm.BottomUnitField : fm.TopUnitField, sector);
            // The chain marker sits on the arcane list, covers sector All and lists no field
            // positions.
            Target(gm.Targeting.transform, TargetType.Chain, SectorType.All, 0, am.ArcaneListGrid.transform.position);
            gm.BottomArcaneGrave = Grave(gm.MagicPrefab, true);
            gm.TopArcaneGrave = Grave(gm.MagicPrefab, false);
            gm.BottomDeadCardTransform = Scenes.Make<Transform>("BottomDeadCard", board);
            gm.BottomDeadCardTransform.position = new Vector3(5, -4, 0);
            gm.TopDeadCardTransform = Scenes.Make<Transform>("TopDeadCard", board);
            gm.TopDeadCardTransform.position = new Vector3(5, 4, 0);
            gm.FieldTransform = board;
            gm.FieldArea = -1f;
            gm.PlayerHp = 20;
            gm.BotName = "Player";
            gm.TopName = "Opponent";
            // Each player starts with its life (a battle's start may set it anew).
            info.BottomInfo.SetUser(gm.BotName, 0, gm.PlayerHp, 0);
            // Both players show the same starting life, PlayerHp, with zero in the other two
            // values.
            info.TopInfo.SetUser(gm.TopName, 0, gm.PlayerHp, 0);
            var skip = Scenes.Make<VisionSkip>("VisionSkip");
            for (int i = 0; i < 4; i++) skip.Frames.Add(Scenes.Make<tk2dSprite>("Frame" + i, skip.transform));
            gm.VisionSkipPanel = Wire(skip);
            skip.SkipButton.transform.position = new Vector3(5, -1.5f, 0);
            // Button returns the new component, so the skip collider is moved onto the skip
            // button's position.
            Button(skip.SkipCollider.gameObject, skip, "OnSkipButton").transform.position = skip.SkipButton.transform.position;
            gm.SwapButton = Scenes.Make<tk2dSpriteAnimator>("SwapButton").gameObject.AddComponent<SwapButton>();
            gm.SwapButton.gameObject.AddComponent<BoxCollider>();
            gm.SwapButton.transform.position = new Vector3(5, -3, 0);
            // The swap button sets its delegates directly rather than through Button; a release
            // calls BtnHandChange on the manager.
            gm.SwapButton.UpMethod = new EventDelegate(gm, "BtnHandChange");
            gm.SwapButton.DownMethod = new EventDelegate();
            gm.TurnButton = Scenes.Make<TurnButton>("TurnButton");
            gm.TurnButton.gameObject.AddComponent<BoxCollider>();
            gm.TurnButton.transform.position = new Vector3(5, 0, 0);
            Button(gm.TurnButton.gameObject, gm, "OnTurnButton");
            // Wired after the delegates are set, so they are kept.
            Wire(gm.SwapButton);
            Wire(gm.TurnButton);
            gm.BattleHighlight = Wire(Scenes.Make<UIInput>("SimpleChat").gameObject.AddComponent<SimpleChat>());
            gm.BattleHighlight.ThisInput.onSubmit.Add(new EventDelegate(gm.BattleHighlight, "SendChat"));
            gm.BlackSprite = Scenes.Make<tk2dSprite>("Black");
            gm.BlackSprite.transform.position = new Vector3(0, 0, -9);
            gm.BlackSpriteCollider = gm.BlackSprite.gameObject.AddComponent<BoxCollider>();
            gm.BlackSpriteCollider.enabled = false;
            var tuto = gm as GMTutorial;
            if (tuto != null)
                tuto.TutoTarget_3 = gm.Targeting.transform.Find("TopSingle3").GetComponent<TargetPanel>();
            // Wires the manager after all its assigned fields, so only the fields still empty get
            // children.
            Wire(gm);
            // The slide of the last stage (the others bring their own): a tap moves on.
            if (tuto != null)
                tuto.Slide.gameObject.AddComponent<BoxCollider>().transform.position = new Vector3(0, 0, 1);

            Wire(Scenes.Make<InfoCard>("InfoCard"));
            Wire(Scenes.Make<BattleLogRender>("BattleLogRender"));
            MenuScenes.Popup();
            // The result over the board (a tap on it leaves the battle) and its give-up button at the side.
            var result = Wire(Scenes.Make<ResultPopup>("ResultPopup"));
            result.transform.position = new Vector3(0, 0, -6);
            // The whole popup gets a collider, so a tap anywhere on it calls OnBattleEnd.
            Button(result.gameObject.AddComponent<BoxCollider>().gameObject, result, "OnBattleEnd");
            // The reset button collider comes from Wire, so it exists here; a release calls
            // OpeEndPopup, and the button is moved to the side of the board.
            Button(result.ResetButtonCollider.gameObject, result, "OpeEndPopup").transform.position = new Vector3(-6, 0, 0);
            Scenes.Make<CheatButton>("CheatButton").gameObject.AddComponent<BoxCollider>().transform.position = new Vector3(-6, -1.5f, 0);
            // The mulligan: four cards in a row over the board, each with its white mask, and the button below (hidden until it plays).
            var selector = Wire(Scenes.Make<CardSelector>("CardSelector"));
            selector.CardList = new System.Collections.Generic.List<MulliganCard>();
            selector.WhiteMaskAnimList = new System.Collections.Generic.List<tk2dSpriteAnimator>();
            for (int i = 0; i < 4; i++)
            {
                var card = Wire(Scenes.Make<MulliganCard>("MulliganCard" + i, selector.transform));
                card.gameObject.AddComponent<BoxCollider>();
                // x = i * 2 - 3 puts the four cards at -3, -1, 1 and 3.
                card.transform.position = new Vector3(i * 2 - 3, 0, -5);
                card.gameObject.SetActive(false);
                selector.CardList.Add(card);
                selector.WhiteMaskAnimList.Add(Scenes.Make<tk2dSpriteAnimator>("WhiteMask" + i, card.transform));
            }
            selector.MulliBtn.gameObject.AddComponent<BoxCollider>();
            selector.MulliBtn.transform.position = new Vector3(0, -3, -5);
            // The mulligan button starts hidden, like the four cards.
            selector.MulliBtn.gameObject.SetActive(false);
            var effects = Scenes.Make<EffectStorage>("EffectManager");
            // The EffectManager shares the object of the EffectStorage, and both take their
            // prefabs from the registered effect paths.
            var em = effects.gameObject.AddComponent<EffectManager>();
            em.HitEffect = Prefab("Prefabs/DmgEffect");
            em.DropEffect = Prefab("Prefabs/DropEffect");
            em.PlayerDamage = Prefab("Prefabs/PlayerDamage").GetComponent<BasicObject>();
            effects.PrefabRevive = Prefab("Prefabs/Revive");
            // The magic start points exist only after wiring, so they are placed afterwards.
            Wire(effects);
            effects.BottomMagicStart.position = new Vector3(0, -5, 0);
            effects.TopMagicStart.position = new Vector3(0, 5, 0);
        }

        /// <summary>count fields of a side in a row of columns (units: front and back rows).</summary>
        static Field[] Fields<T>(Transform board, bool bottom, int count) where T : Field
        {
            var fields = new Field[count];
            for (int i = 0; i < count; i++)
            {
                // The name comes from side, kind and index, for example "BottomUnit3" or
                // "TopMagic0"; a count of 6 means unit fields, any other count means spell fields.
                var f = Wire(Scenes.Make<T>((bottom ? "Bottom" : "Top") + (count == 6 ? "Unit" : "Magic") + i, board));
                f.tag = "Field";
                f.ThisUser = bottom;
                f.ThisIndex = i;
                f.gameObject.AddComponent<BoxCollider>();
                // Unit fields pair up into columns (col = i / 2, row = i % 2); spell fields take
                // one column each and row 2, behind the unit rows.
                int col = count == 6 ? i / 2 : i, row = count == 6 ? i % 2 : 2;
                // The top side reverses x. Bottom unit 3 gives col 1, row 1: x 0, y -2.5. Bottom
                // unit 0 gives x -2, y -1, while top unit 0 gives x 2, y 1, so top column 0 faces
                // bottom column 2. Bottom spell 1 gives x 0, y -4.
                f.transform.position = new Vector3((bottom ? col - 1 : 1 - col) * 2f, (bottom ? -1 : 1) * (1 + row * 1.5f), 0);
                fields[i] = f;
            }
            return fields;
        }

        /// <summary>A side's target markers: one per unit field, one per row and column, one for the whole side.</summary>
        static void Targets(Transform parent, Field[] fields, SectorType sector)
        {
            // Expects six unit fields; one marker per field, covering that field alone.
            for (int i = 0; i < 6; i++)
                Target(parent, TargetType.Single, sector, i, fields[i].transform.position, i);
            for (int row = 0; row < 2; row++)
                Target(parent, TargetType.Row, sector, row, (fields[row].transform.position + fields[4 + row].transform.position) / 2, row, row + 2, row + 4);
            for (int col = 0; col < 3; col++)
                Target(parent, TargetType.Col, sector, col, (fields[col * 2].transform.position + fields[col * 2 + 1].transform.position) / 2, col * 2, col * 2 + 1);
            // The whole-side marker and the area marker both cover all six fields, placed on
            // fields 2 and 3, the front and back of the middle column.
            Target(parent, TargetType.Field, sector, 0, fields[2].transform.position, 0, 1, 2, 3, 4, 5);
            Target(parent, TargetType.FieldArea, sector, 0, fields[3].transform.position, 0, 1, 2, 3, 4, 5);
        }

        static void Target(Transform parent, TargetType type, SectorType sector, int index, Vector3 pos, params int[] positions)
        {
            // The name is sector, type and index, as in "BottomRow1" or "AllChain0"; lookups by
            // name depend on this form.
            var t = Scenes.Make<TargetPanel>(sector + type.ToString() + index, parent);
            t.tag = "Target";
            t.TPData = new TargetPanelData { TargetType = type, Sector = sector, Index = index };
            t.thisPositions = positions;
            // z -0.5 places the marker before the board for the camera at z -10, keeping its x and
            // y.
            t.transform.position = new Vector3(pos.x, pos.y, -0.5f);
            t.gameObject.AddComponent<BoxCollider>();
            // Markers start hidden.
            t.gameObject.SetActive(false);
        }

        static ArcaneGrave Grave(GameObject magicPrefab, bool bottom)
        {
            var grave = Scenes.Make<ArcaneGrave>(bottom ? "BottomArcaneGrave" : "TopArcaneGrave");
            grave.transform.position = new Vector3(4, bottom ? -2.5f : 2.5f, 0);
            grave.MagicPrefab = magicPrefab;
            // Both thisField and ThisUser take the side, true for the bottom.
            grave.thisField = grave.ThisUser = bottom;
            grave.CellWidth = 1f;
            grave.gameObject.AddComponent<BoxCollider>(); // held, it shows its last spells
            return Wire(grave);
        }

        /// <summary>
        /// Gives each empty object field of the component (public or [SerializeField]) an object of
        /// its own under it: a plain child, hidden, for a GameObject, else a child carrying the
        /// field's component (a box for a Collider), wired in turn.
        /// </summary>
        static T Wire<T>(T c, int depth = 2) where T : Component
        {
            // Walks from the real type up to, but not into, MonoBehaviour or Component.
            // DeclaredOnly makes each level report only its own fields, so private fields of base
            // classes are also reached, each once.
            for (var t = c.GetType(); t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // A field typed Collider is abstract, so it gets a BoxCollider.
                    var type = f.FieldType == typeof(Collider) ? typeof(BoxCollider) : f.FieldType;
                    // Skips fields that are neither public nor marked SerializeField, fields
                    // marked NonSerialized, other types, and fields that already hold an object.
                    // Component fields are filled only while depth is above 0: with the default 2,
                    // c's fields are wired at depth 1, theirs at depth 0, and at depth 0 only
                    // GameObject fields are filled.
                    if (!(f.IsPublic || f.IsDefined(typeof(SerializeField), true)) || f.IsNotSerialized
                        || !(type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && depth > 0)
                        || (Object)f.GetValue(c) != null)
                        continue;
                    // The child is named after the field and parented to the component's object.
                    var child = Scenes.Make<Transform>(f.Name, c.transform);
                    // A GameObject field gets the hidden child itself, a Transform field gets the
                    // child's transform unwired, and any other component is added to the child and
                    // wired one level shallower.
                    if (type == typeof(GameObject)) { child.gameObject.SetActive(false); f.SetValue(c, child.gameObject); }
                    else f.SetValue(c, type == typeof(Transform) ? child : Wire(child.gameObject.AddComponent(type), depth - 1));
                }
            return c;
        }
    }
}
