// Stand-in for the game's server: the in-memory store, seeded from GameServer.json, and the rules
// of every call the game makes. Each public method is one SOAP operation, named and with parameters
// named as in the game's proxies; it answers an Er (EventResult) or a DataSet (tables "Table",
// "Table1", ... with the columns the game reads). Calls run one at a time under the store's lock.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Newtonsoft.Json;

namespace Server
{
    public class Store
    {
        // Result codes the game tells apart.
        public const int Ok = 0, Fail = 1001, Again = 1005, Short = 1006, NoAuth = 1008, NoUser = 2003, Owned = 2005,
            Gone = 2007, OtherDevice = 2008, Registered = 10002,
            SameDeckName = 3001, OverLegend = 3002, UsedInDeck = 3003, Essential = 3004;
        // Item types of rewards, gifts and coupons (the game's GiftType): ItemID is the card's sn, the ticket,
        // skin or icon id; ItemCount the amount.
        public const int Card = 1, Gem = 2, Powder = 3, Ticket = 4, SkinItem = 5, Icon = 6, Champion = 7;
        // Shop item types (UserService.ShopItemType NewBooster, Skin; then StoreItemType.Gem) and battle types.
        public const int Booster = 0, SkinShop = 1, GemShop = 2;
        // Battle types, numbered as the client's SOUCode.BATTLE_* (a normal battle is BATTLE_FIELD).
        public const int Normal = 2, Rank = 3, Friend = 4, Event = 5;

        public class Er { public int Code; public string Ref = ""; }
        public class User
        {
            public long ID; public string Key = "", DeviceID = "", NickName = "", PushID = "";
            public int Platform, Gems, Powder, Icon = 1, PlayState, Language, Attendance, RankScore, Win, Lose;
            public DateTime Attended; public bool Basic, RankReward;
            public int? ShownRank; // the rank InsertUserRankData last answered
            public List<int> Icons = new List<int>(), Episodes = new List<int>(), Skins = new List<int>(), Collects = new List<int>();
            public Dictionary<int, int> Tickets = new Dictionary<int, int>();
            public List<string> Coupons = new List<string>();
            public List<Auth> Auths = new List<Auth>();
        }
        public class Auth { public int Type; public string AuthID = "", Token = "", NickName = "", Url = ""; }
        public class Shard { public long ID, UserID; public int Sn, Count, SkinID; }
        public class Deck { public long ID, UserID; public string Name = ""; public List<long> Cards = new List<long>(); }
        public class Gift { public long ID, UserID, Source; public int ItemType, ItemID, ItemCount, GiftType; public string Subject = "", Detail = ""; }
        /// <summary>A friendship (one row each way) or an invite from UserID to OtherID.</summary>
        public class Link { public long ID, UserID, OtherID; }
        public class Field { public long ID, OwnerID, VisitID, LeftWinner; public int BattleType, CommCount; public bool FirstTurn, Joined, OwnerLeft, VisitLeft; public DateTime Opened, JoinedAt; }
        public class Comm { public long ID, BattleID, Sender; public int CommCount; public string ValueList = ""; public bool Received; }
        public class Record { public long UserID, PartnerID; public bool Win; }
        /// <summary>A user's count on a daily quest, an achievement or a scenario (TaskID), and whether it was rewarded.</summary>
        public class Progress { public long ID, UserID; public int TaskID, Count, Rank; public DateTime Day; public bool Reward; }
        public class Item { public int ID, ItemType, ItemID, ItemCount; }
        /// <summary>A daily quest or an achievement: TargetCount actions of ActType (on TargetID, 0 = any) earn the item.</summary>
        public class Task : Item { public string Code = "", NameKr = "", DetailKr = ""; public int ActType, TargetID, TargetCount, AchievementType; }
        public class ShopItem { public int ID, ItemID, ItemType, BuyItemType, BuyCount, MoneyCount; public string ItemCode = "", BuyName = "", Note = "", DateString = ""; public DateTime? End; }
        public class Skin { public int ID, Sn; public string SkinName = ""; }
        public class Notice { public int ID; public string TitleKr = "", NoteKr = ""; public DateTime UpdateAct; }
        public class Episode { public int ID, EpisodeType, ShopID, Price; public string Code = "", Name = ""; public bool Free, Package; }
        /// <summary>Rewards: "sn,count/sn,count" given on the first clear; OpenEpisode: the episode it then opens.</summary>
        public class Scenario { public int ID, EpisodeID, ScenarioType, OpenEpisode; public string Rewards = ""; }
        public class Collect : Item { public string Name = ""; public List<int> Cards = new List<int>(); }
        /// <summary>Rewards: "type,id,count;..." as the game reads them.</summary>
        public class Coupon { public string Code = "", Rewards = ""; }
        public class Pack { public int ID, Count; public List<int> Cards = new List<int>(); }
        public class Inquiry { public string Key = "", Sender = "", Recipient = ""; }
        public class CardRules { public List<int> Units = new List<int>(), Magics = new List<int>(), Legends = new List<int>(); public int MakePowder, DismantlePowder, MinUnits, MinMagics; }
        public class Basics { public int Gems, Powder; public List<int> Icons = new List<int>(), Episodes = new List<int>(), Cards = new List<int>(); public Dictionary<int, int> Tickets = new Dictionary<int, int>(); }
        public class Rules { public int ServerState, BattleWin, BattleLose, RankWin, RankLose, Placement, RankRewardGems; public string MinVersion = "0.0", MeanTime = ""; }

        public long NextID;
        public List<User> Users = new List<User>();
        public List<Shard> Shards = new List<Shard>();
        public List<Deck> Decks = new List<Deck>();
        public List<Gift> Gifts = new List<Gift>();
        public List<Link> Friends = new List<Link>(), Invites = new List<Link>();
        public List<Field> Fields = new List<Field>();
        public List<Comm> Comms = new List<Comm>();
        public List<Record> Records = new List<Record>();
        public List<Progress> Quests = new List<Progress>(), Achievements = new List<Progress>(), Clears = new List<Progress>();
        public List<Item> AttendanceRewards = new List<Item>();
        public List<Task> QuestList = new List<Task>(), AchievementList = new List<Task>();
        public List<ShopItem> Shop = new List<ShopItem>();
        public List<Skin> Skins = new List<Skin>();
        public List<Notice> Notices = new List<Notice>();
        public List<Episode> Episodes = new List<Episode>();
        public List<Scenario> Scenarios = new List<Scenario>();
        public List<Collect> Collects = new List<Collect>();
        public List<Coupon> Coupons = new List<Coupon>();
        public List<Pack> Packs = new List<Pack>();
        public List<Inquiry> Inquiries = new List<Inquiry>();
        public CardRules Cards = new CardRules();
        public Basics Basic = new Basics();
        public Rules Rule = new Rules();
        readonly Dictionary<string, string> pending = new Dictionary<string, string>();
        readonly Random random = new Random();

        public Store()
        {
            using (var r = new StreamReader(typeof(Store).Assembly.GetManifestResourceStream("GameServer.json")))
                JsonConvert.PopulateObject(r.ReadToEnd(), this);
        }

        #region Helpers

        static Er R(int code, object reference = null) { return new Er { Code = code, Ref = Convert.ToString(reference, CultureInfo.InvariantCulture) ?? "" }; }
        static string Pair(User u) { return u.ID + "," + u.Key; }
        long NewID() { return ++NextID; }
        User Find(long id) { return Users.FirstOrDefault(u => u.ID == id); }
        User U(string key, long id)
        {
            User u = Find(id);
            if (u == null || u.Key != key) throw new InvalidOperationException("No session for user " + id);
            return u;
        }

        /// <summary>A DataSet of the tables, named Table, Table1, ... as the game's server sent them.</summary>
        static DataSet Ds(params DataTable[] tables)
        {
            var ds = new DataSet("NewDataSet");
            for (int i = 0; i < tables.Length; i++) { tables[i].TableName = i == 0 ? "Table" : "Table" + i; ds.Tables.Add(tables[i]); }
            ds.AcceptChanges();
            return ds;
        }

        /// <summary>A table with one column per property of the row type (typed as the property), one row per item.</summary>
        static DataTable T<X>(IEnumerable<X> rows)
        {
            var t = new DataTable();
            var ps = typeof(X).GetProperties();
            foreach (var p in ps) t.Columns.Add(p.Name, p.PropertyType);
            foreach (var r in rows) t.Rows.Add(ps.Select(p => p.GetValue(r, null)).ToArray());
            return t;
        }

        Shard ShardOf(User u, int sn) { return Shards.FirstOrDefault(s => s.UserID == u.ID && s.Sn == sn); }
        IEnumerable<Shard> ShardsOf(User u) { return Shards.Where(s => s.UserID == u.ID); }

        void AddCard(User u, int sn, int count)
        {
            Shard s = ShardOf(u, sn);
            if (s == null) Shards.Add(s = new Shard { ID = NewID(), UserID = u.ID, Sn = sn });
            s.Count += count;
        }

        /// <summary>Puts an item into the user's holdings; other types go to the gift box.</summary>
        void Give(User u, int type, int id, int count, string subject)
        {
            switch (type)
            {
                case Card: case Champion: AddCard(u, id, count); break;
                case Gem: u.Gems += count; break;
                case Powder: u.Powder += count; break;
                case Ticket: u.Tickets[id] = (u.Tickets.ContainsKey(id) ? u.Tickets[id] : 0) + count; break;
                case SkinItem: if (!u.Skins.Contains(id)) u.Skins.Add(id); break;
                case Icon: if (!u.Icons.Contains(id)) u.Icons.Add(id); break;
                default: Gifts.Add(new Gift { ID = NewID(), UserID = u.ID, ItemType = type, ItemID = id, ItemCount = count, Subject = subject }); break;
            }
        }

        bool Pay(User u, int currency, int price)
        {
            if (currency == Gem) { if (u.Gems < price) return false; u.Gems -= price; }
            else if (currency == Powder) { if (u.Powder < price) return false; u.Powder -= price; }
            return true; // paid in money through the store's billing
        }

        List<int> Draw(Pack p, int count)
        {
            return Enumerable.Range(0, count > 0 ? count : p.Count).Select(_ => p.Cards[random.Next(p.Cards.Count)]).ToList();
        }

        string Text(IEnumerable<int> values, string separator) { return string.Join(separator, values.Select(v => v.ToString(CultureInfo.InvariantCulture)).ToArray()); }

        #endregion

        #region User and session

        public Er GetUserSession(int platformID, string deviceID)
        {
            User u = Users.FirstOrDefault(x => x.DeviceID == deviceID);
            if (u != null) return R(Ok, Pair(u));
            return R(NoUser, pending[deviceID] = Guid.NewGuid().ToString("N"));
        }

        public Er CreateUserInfo(string userKey, int platformID, string deviceID)
        {
            if (Users.Any(x => x.DeviceID == deviceID)) return R(Registered);
            string key;
            if (!pending.TryGetValue(deviceID, out key) || key != userKey) return R(Fail);
            pending.Remove(deviceID);
            Users.Add(new User { ID = NewID(), Key = userKey, DeviceID = deviceID, Platform = platformID });
            return R(Ok);
        }

        public Er CheckUserSession(long userID, string userKey)
        {
            User u = Find(userID);
            return R(u != null && u.Key == userKey ? Ok : NoUser);
        }

        public Er CheckUserInfoAndUserAuth(string deviceID, string authID)
        {
            User a = Users.FirstOrDefault(x => x.Auths.Any(t => t.AuthID == authID)), d = Users.FirstOrDefault(x => x.DeviceID == deviceID);
            if (a != null) return R(a == d ? Ok : OtherDevice, Pair(a));
            return R(NoAuth, d != null ? Pair(d) : "0,");
        }

        public DataSet GetUserAuthListByUser(string userKey, long userID)
        {
            return Ds(T(U(userKey, userID).Auths.Select(a => new { AuthType = a.Type, a.AuthID, a.NickName, ProfileURL = a.Url })));
        }

        public Er InsertUserAuth(string userKey, long userID, int authType, string authID, string authToken, string nickName, string profileURL)
        {
            User u = U(userKey, userID);
            if (u.Auths.Any(a => a.AuthID == authID)) return R(Registered);
            if (Users.Any(x => x != u && (x.NickName == nickName || x.Auths.Any(a => a.AuthID == authID)))) return R(Owned);
            u.Auths.Add(new Auth { Type = authType, AuthID = authID, Token = authToken, NickName = nickName, Url = profileURL });
            if (u.NickName == "") u.NickName = nickName ?? "";
            return R(Ok);
        }

        public Er RecordUserPush(string userKey, long userID, int platformType, string registerID)
        {
            U(userKey, userID).PushID = registerID;
            return R(Ok);
        }

        public Er InsertUserLanguage(string userKey, long userID, int language)
        {
            U(userKey, userID).Language = language;
            return R(Ok);
        }

        /// <summary>Gives a new user the starting gems, powder, tickets, icons, episodes and cards, once.</summary>
        [OpResult]
        public Er ApplyBasicValueByUser(string userKey, long userID)
        {
            User u = U(userKey, userID);
            if (u.Basic) return R(Again);
            u.Basic = true;
            u.Gems += Basic.Gems;
            u.Powder += Basic.Powder;
            foreach (var t in Basic.Tickets) Give(u, Ticket, t.Key, t.Value, "");
            foreach (int i in Basic.Icons) Give(u, Icon, i, 1, "");
            foreach (int e in Basic.Episodes) if (!u.Episodes.Contains(e)) u.Episodes.Add(e);
            foreach (int sn in Basic.Cards) AddCard(u, sn, 1);
            return R(Ok);
        }

        public DataSet GetUserInfo(string userKey, long userID)
        {
            User u = U(userKey, userID);
            return Ds(T(new[] { new { u.NickName, u.Powder, GemStone = u.Gems, u.PlayState, UserIcon = u.Icon } }));
        }

        public Er UpdateUserInfo(string userKey, long userID, string command, string targetValue1, string targetValue2)
        {
            User u = U(userKey, userID);
            switch (command)
            {
                case "PlayState": u.PlayState = int.Parse(targetValue1, CultureInfo.InvariantCulture); return R(Ok);
                case "NickName":
                    if (Users.Any(x => x != u && x.NickName == targetValue1)) return R(Owned);
                    u.NickName = targetValue1;
                    return R(Ok);
            }
            return R(Fail);
        }

        /// <summary>Applies one of the user's icons; 0 is the basic icon every user has (the game's FirstSetMiniProfile).</summary>
        [OpResult]
        public Er UpdateMiniIconByUser(string userKey, long userID, int iconId)
        {
            User u = U(userKey, userID);
            if (iconId != 0 && !u.Icons.Contains(iconId)) return R(Fail);
            u.Icon = iconId;
            return R(Ok);
        }

        public DataSet CheckMiniIconByUser(string userKey, long userID)
        {
            User u = U(userKey, userID);
            return Ds(T(u.Icons.Select(i => new { ProfileID = i, ProfileApply = i == u.Icon })));
        }

        /// <summary>The first call of a day counts the day and gives that day's reward; later calls answer 1005.</summary>
        [OpResult]
        public Er CheckAttendenceEvent(string userKey, long userID)
        {
            User u = U(userKey, userID);
            if (u.Attended.Date == DateTime.Today) return R(Again, u.Attendance);
            u.Attended = DateTime.Today;
            u.Attendance = u.Attendance % Math.Max(1, AttendanceRewards.Count) + 1;
            Item i = AttendanceRewards.FirstOrDefault(a => a.ID == u.Attendance);
            if (i != null) Give(u, i.ItemType, i.ItemID, i.ItemCount, "");
            return R(Ok, u.Attendance);
        }

        [OpResult]
        public Er GetExtractGemShard(string userKey, long userID) { return R(Ok, U(userKey, userID).Gems); }

        public DataSet GetOfferItemByUser(string userKey, long userID)
        {
            U(userKey, userID);
            return Ds(T(Shop.Where(s => s.ItemType == GemShop).Select(s => new { s.ID, s.ItemType, s.ItemID, s.BuyCount })));
        }

        [OpResult]
        public Er CheckUserRankEndData(string userKey, long userID)
        {
            User u = U(userKey, userID);
            if (!u.RankReward) return R(Ok);
            u.RankReward = false;
            Gifts.Add(new Gift { ID = NewID(), UserID = u.ID, ItemType = Gem, ItemCount = Rule.RankRewardGems, GiftType = 2, Subject = "Rank reward" });
            return R(1);
        }

        #endregion

        #region Quests, achievements, tickets, coupons

        IEnumerable<Progress> DailyQuests(User u)
        {
            foreach (Task q in QuestList)
                if (!Quests.Any(p => p.UserID == u.ID && p.TaskID == q.ID && p.Day == DateTime.Today))
                    Quests.Add(new Progress { ID = NewID(), UserID = u.ID, TaskID = q.ID, Day = DateTime.Today });
            return Quests.Where(p => p.UserID == u.ID && p.Day == DateTime.Today);
        }

        IEnumerable<Progress> AchievementsOf(User u)
        {
            foreach (Task a in AchievementList)
                if (!Achievements.Any(p => p.UserID == u.ID && p.TaskID == a.ID))
                    Achievements.Add(new Progress { ID = NewID(), UserID = u.ID, TaskID = a.ID });
            return Achievements.Where(p => p.UserID == u.ID);
        }

        public DataSet InsertUserQuestDaily(string userKey, long userID)
        {
            return Ds(T(DailyQuests(U(userKey, userID)).ToList().Select(p => new { p, q = QuestList.First(x => x.ID == p.TaskID) }).Select(x => new
            {
                x.p.ID, x.q.Code, x.q.NameKr, x.q.DetailKr, CompleteCount = Math.Min(x.p.Count, x.q.TargetCount), x.q.TargetCount,
                QuestEnd = x.p.Count >= x.q.TargetCount, QuestReward = x.p.Reward, x.q.ItemType, x.q.ItemID, x.q.ItemCount
            })));
        }

        public DataSet CheckUserAchievementListByUser(string userKey, long userID)
        {
            return Ds(T(AchievementsOf(U(userKey, userID)).ToList().Select(p => new { p, a = AchievementList.First(x => x.ID == p.TaskID) }).Select(x => new
            {
                x.p.ID, AchievementID = x.a.ID, x.a.NameKr, x.a.DetailKr, x.a.AchievementType, ConditionType = x.a.ActType, x.a.TargetID, x.a.TargetCount,
                CompleteCount = Math.Min(x.p.Count, x.a.TargetCount), x.a.ItemType, x.a.ItemID, x.a.ItemCount,
                AchievementEnd = x.p.Count >= x.a.TargetCount, AchievementReward = x.p.Reward
            })));
        }

        Er Reward(User u, Progress p, List<Task> tasks)
        {
            Task t = p == null ? null : tasks.First(x => x.ID == p.TaskID);
            if (t == null || p.Count < t.TargetCount) return R(Fail);
            if (p.Reward) return R(Again);
            p.Reward = true;
            Give(u, t.ItemType, t.ItemID, t.ItemCount, t.NameKr);
            return R(Ok);
        }

        [OpResult]
        public Er DoUserQuestDailyReward(string userKey, long userID, long targetID)
        {
            User u = U(userKey, userID);
            return Reward(u, DailyQuests(u).FirstOrDefault(p => p.ID == targetID), QuestList);
        }

        [OpResult]
        public Er DoUserUserAchievementReward(string userKey, long userID, long targetID)
        {
            User u = U(userKey, userID);
            return Reward(u, AchievementsOf(u).FirstOrDefault(p => p.ID == targetID), AchievementList);
        }

        /// <summary>Counts one action of actType on actTarget towards the user's daily quests and achievements.</summary>
        void Act(User u, int actType, int actTarget)
        {
            foreach (var p in DailyQuests(u).Select(p => new { p, t = QuestList.First(x => x.ID == p.TaskID) })
                .Concat(AchievementsOf(u).Select(p => new { p, t = AchievementList.First(x => x.ID == p.TaskID) })).ToList())
                if (p.t.ActType == actType && (p.t.TargetID == 0 || p.t.TargetID == actTarget)) p.p.Count++;
        }

        public Er CheckUserQuestForAI(string userKey, long userID, int actType, int actTarget, int actProperty)
        {
            Act(U(userKey, userID), actType, actTarget);
            return R(Ok);
        }

        public Er CheckUserQuestAllForAI(long userID, string userKey, long targetID, int actType, int actTarget, int actProperty)
        {
            Act(U(userKey, userID), actType, actTarget);
            return R(Ok);
        }

        public DataSet CheckTicketByUser(string userKey, long userID)
        {
            return Ds(T(U(userKey, userID).Tickets.Select(t => new { TicketID = t.Key, TicketCount = t.Value })));
        }

        /// <summary>Spends a ticket on a booster pack: Ref is the drawn cards' sn, now in the user's cards.</summary>
        [OpResult]
        public Er DoUseTicketByUser(string userKey, long userID, int ticketID, int boosterPackId)
        {
            User u = U(userKey, userID);
            Pack p = Packs.FirstOrDefault(x => x.ID == boosterPackId);
            if (p == null) return R(Fail);
            int n;
            if (!u.Tickets.TryGetValue(ticketID, out n) || n <= 0) return R(Short);
            u.Tickets[ticketID] = n - 1;
            List<int> cards = Draw(p, 0);
            foreach (int sn in cards) AddCard(u, sn, 1);
            return R(Ok, Text(cards, ","));
        }

        [OpResult]
        public Er DoUseCouponByUser(string userKey, long userID, string couponCode)
        {
            User u = U(userKey, userID);
            Coupon c = Coupons.FirstOrDefault(x => x.Code == couponCode);
            if (c == null) return R(Fail, "존재하지 않는 쿠폰입니다.");
            if (u.Coupons.Contains(c.Code)) return R(Again, "이미 사용한 쿠폰입니다.");
            u.Coupons.Add(c.Code);
            foreach (string item in c.Rewards.Split(';'))
            {
                int[] v = item.Split(',').Select(int.Parse).ToArray();
                if (v[0] == Card || v[0] == Gem || v[0] == Powder) Give(u, v[0], v[1], v[2], "");
                else Gifts.Add(new Gift { ID = NewID(), UserID = u.ID, ItemType = v[0], ItemID = v[1], ItemCount = v[2], Subject = "Coupon " + c.Code });
            }
            return R(Ok, c.Rewards);
        }

        #endregion

        #region Episodes and scenarios

        public DataSet CheckEpisodeDataByUser(string userKey, long userID)
        {
            User u = U(userKey, userID);
            return Ds(T(Episodes.Where(e => u.Episodes.Contains(e.ID)).Select(e => new { e.ID, e.Code, e.EpisodeType })));
        }

        public DataSet CheckEpisodeDataNotUser(string userKey, long userID)
        {
            User u = U(userKey, userID);
            var others = Episodes.Where(e => !u.Episodes.Contains(e.ID)).ToList();
            return Ds(T(others.Where(e => !e.Free).Select(e => new
                { EpisodeID = e.ID, ID = e.ShopID, ItemType = Gem, ItemID = 0, ItemCount = e.Price, PackageValue = e.Package, e.EpisodeType, BuyName = e.Name })),
                T(others.Where(e => e.Free).Select(e => new { OpenEpisodeID = e.ID, OpenEpisodeType = e.EpisodeType, OpenName = e.Name })));
        }

        [OpResult]
        public Er GetEpisodeDataBuyConByUser(string userKey, long userID, int shopId, int episodeId)
        {
            User u = U(userKey, userID);
            Episode e = Episodes.FirstOrDefault(x => x.ID == episodeId && x.ShopID == shopId && !x.Free);
            if (e == null) return R(Fail);
            if (u.Episodes.Contains(e.ID)) return R(Owned);
            if (!Pay(u, Gem, e.Price)) return R(Short);
            u.Episodes.Add(e.ID);
            return R(Ok, e.ID);
        }

        /// <summary>The user's cleared scenarios of the episode and the first one not yet cleared.</summary>
        public DataSet GetUserScenarioByUser(string userKey, long userID, int episodeID)
        {
            User u = U(userKey, userID);
            var rows = Scenarios.Where(s => s.EpisodeID == episodeID).OrderBy(s => s.ID)
                .Select(s => new { s, c = Clears.FirstOrDefault(p => p.UserID == u.ID && p.TaskID == s.ID) }).ToList();
            var open = rows.Where(r => r.c != null).Concat(rows.Where(r => r.c == null).Take(1)).OrderBy(r => r.s.ID);
            return Ds(T(open.Select(r => new { ScenarioID = r.s.ID, r.s.ScenarioType, ClearCount = r.c == null ? 0 : r.c.Count, ClearRank = r.c == null ? 0 : r.c.Rank })));
        }

        /// <summary>Clears a scenario. Ref "clearCount,clearRank,sn;sn;...,episodeID": the first clear gives the
        /// scenario's cards and opens its episode ("0" for none).</summary>
        [OpResult]
        public Er UpdateScenarioDataByUser(string userKey, long userID, int scenarioId)
        {
            User u = U(userKey, userID);
            Scenario s = Scenarios.FirstOrDefault(x => x.ID == scenarioId);
            if (s == null) return R(Fail);
            Progress c = Clears.FirstOrDefault(p => p.UserID == u.ID && p.TaskID == s.ID);
            var cards = new List<int>();
            int episode = 0;
            if (c == null)
            {
                Clears.Add(c = new Progress { ID = NewID(), UserID = u.ID, TaskID = s.ID, Rank = 1 });
                foreach (string r in s.Rewards.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int[] v = r.Split(',').Select(int.Parse).ToArray();
                    AddCard(u, v[0], v[1]);
                    cards.AddRange(Enumerable.Repeat(v[0], v[1]));
                }
                if (s.OpenEpisode != 0 && !u.Episodes.Contains(s.OpenEpisode)) u.Episodes.Add(episode = s.OpenEpisode);
            }
            c.Count++;
            return R(Ok, string.Format("{0},{1},{2},{3}", c.Count, c.Rank, cards.Count > 0 ? Text(cards, ";") : "0", episode));
        }

        [OpResult]
        public Er GetScenarioReward(int scenarioId)
        {
            Scenario s = Scenarios.FirstOrDefault(x => x.ID == scenarioId);
            return s == null || s.Rewards == "" ? R(Fail) : R(Ok, s.Rewards);
        }

        #endregion

        #region Cards, album, skins

        public DataSet GetUserShardListByUser(string userKey, long userID)
        {
            return Ds(T(ShardsOf(U(userKey, userID)).Where(s => s.Count > 0).Select(s => new { s.ID, ShardID = s.Sn, ShardCount = s.Count, s.SkinID })));
        }

        [OpResult]
        public Er GetUserShardIDByShardID(string userKey, long userID, int shardID)
        {
            Shard s = ShardOf(U(userKey, userID), shardID);
            return s == null || s.Count == 0 ? R(Fail) : R(Ok, s.ID);
        }

        int InDecks(User u, Shard s) { return Decks.Where(d => d.UserID == u.ID).Select(d => d.Cards.Count(c => c == s.ID)).DefaultIfEmpty(0).Max(); }

        /// <summary>0 when one copy of the card may be dismantled; else why not.</summary>
        int CanDismantle(User u, Shard s)
        {
            if (s == null || s.Count == 0) return Fail;
            if (s.Count - 1 < InDecks(u, s)) return UsedInDeck;
            bool unit = Cards.Units.Contains(s.Sn);
            int left = ShardsOf(u).Where(x => (unit ? Cards.Units : Cards.Magics).Contains(x.Sn)).Sum(x => x.Count) - 1;
            return left < (unit ? Cards.MinUnits : Cards.MinMagics) ? Essential : Ok;
        }

        /// <summary>Ref "count,makePowder,dismantlePowder,canMake,canDismantle" (flags 1/0) for the card detail.</summary>
        [OpResult]
        public Er CheckUserPossibleFunctionShard(string userKey, long userID, int shardId)
        {
            User u = U(userKey, userID);
            if (!Cards.Units.Contains(shardId) && !Cards.Magics.Contains(shardId)) return R(Fail);
            Shard s = ShardOf(u, shardId);
            return R(Ok, string.Format("{0},{1},{2},{3},{4}", s == null ? 0 : s.Count, Cards.MakePowder, Cards.DismantlePowder,
                u.Powder >= Cards.MakePowder ? 1 : 0, CanDismantle(u, s) == Ok ? 1 : 0));
        }

        [OpResult]
        public Er UpdateMakingShard(string userKey, long userID, int shardId)
        {
            User u = U(userKey, userID);
            if (!Cards.Units.Contains(shardId) && !Cards.Magics.Contains(shardId)) return R(Fail);
            if (!Pay(u, Powder, Cards.MakePowder)) return R(Short);
            AddCard(u, shardId, 1);
            return R(Ok, ShardOf(u, shardId).Count);
        }

        [OpResult]
        public Er UpdateDisamantleShard(string userKey, long userID, int shardId)
        {
            User u = U(userKey, userID);
            Shard s = ShardOf(u, shardId);
            int why = CanDismantle(u, s);
            if (why != Ok) return R(why);
            s.Count--;
            u.Powder += Cards.DismantlePowder;
            return R(Ok, s.Count);
        }

        /// <summary>Per card set: its size, how many of its cards the user has, whether complete and rewarded, and the reward.</summary>
        public DataSet GetUserShardCheckCollectByUser(string userKey, long userID)
        {
            User u = U(userKey, userID);
            return Ds(T(Collects.Select(c => new
            {
                c.ID, CollectName = c.Name, TargetCount = c.Cards.Count, CompleteCount = Have(u, c),
                CollectEnd = Have(u, c) == c.Cards.Count, CollectReward = u.Collects.Contains(c.ID), c.ItemType, c.ItemID, c.ItemCount
            })));
        }

        int Have(User u, Collect c) { return c.Cards.Count(sn => ShardOf(u, sn) != null && ShardOf(u, sn).Count > 0); }

        public DataSet GetCollectSetList(string userKey, long userID, int collectID)
        {
            User u = U(userKey, userID);
            Collect c = Collects.FirstOrDefault(x => x.ID == collectID);
            return Ds(T((c == null ? new List<int>() : c.Cards).Select(sn => new { CollectID = collectID, ShardID = sn, ShardCount = ShardOf(u, sn) == null ? 0 : ShardOf(u, sn).Count })));
        }

        /// <summary>Gives a completed set's reward once: Ref "itemType,itemID,itemCount".</summary>
        [OpResult]
        public Er CheckUserCollectByCollect(string userKey, long userID, int collectID)
        {
            User u = U(userKey, userID);
            Collect c = Collects.FirstOrDefault(x => x.ID == collectID);
            if (c == null || Have(u, c) < c.Cards.Count) return R(Fail);
            if (u.Collects.Contains(c.ID)) return R(Again);
            u.Collects.Add(c.ID);
            Give(u, c.ItemType, c.ItemID, c.ItemCount, c.Name);
            return R(Ok, string.Format("{0},{1},{2}", c.ItemType, c.ItemID, c.ItemCount));
        }

        public DataSet CheckUserSkinList(string userKey, long userID, int shardID)
        {
            User u = U(userKey, userID);
            Shard s = ShardOf(u, shardID);
            var skins = Skins.Where(k => k.Sn == shardID).ToList();
            return Ds(T(skins.Where(k => u.Skins.Contains(k.ID)).Select(k => new { SkinID = (long)k.ID, SkinApply = s != null && s.SkinID == k.ID, k.SkinName })),
                T(skins.Select(k => new { k.ID, k.SkinName })));
        }

        [OpResult]
        public Er UpdateApplySkinByUser(string userKey, long userID, int skinID, int apply)
        {
            User u = U(userKey, userID);
            Skin k = Skins.FirstOrDefault(x => x.ID == skinID);
            Shard s = k == null ? null : ShardOf(u, k.Sn);
            if (s == null || !u.Skins.Contains(skinID)) return R(Fail);
            s.SkinID = apply != 0 ? skinID : 0;
            return R(Ok);
        }

        #endregion

        #region Shop

        /// <summary>Buys a shop item: a booster pack for gems (Ref the drawn cards' sn; 1006 when the gems fall
        /// short), a skin (2005 when owned) or gems paid through billing; a sale past its end fails.</summary>
        [OpResult]
        public Er GetShopItemByUser(string userKey, long userID, int shopId, int itemId, int itemType, int itemCount)
        {
            User u = U(userKey, userID);
            ShopItem s = Shop.FirstOrDefault(x => x.ID == shopId && x.ItemID == itemId && x.ItemType == itemType);
            Pack p = Packs.FirstOrDefault(x => x.ID == itemId);
            if (s == null || (itemType == Booster && p == null) || s.End < DateTime.Now) return R(Fail);
            if (itemType == SkinShop && u.Skins.Contains(itemId)) return R(Owned);
            if (!Pay(u, s.BuyItemType, s.BuyCount)) return R(Short);
            switch (itemType)
            {
                case Booster:
                    List<int> cards = Draw(p, itemCount);
                    foreach (int sn in cards) AddCard(u, sn, 1);
                    return R(Ok, Text(cards, ","));
                case SkinShop: u.Skins.Add(itemId); return R(Ok, itemId);
                default: u.Gems += s.MoneyCount; return R(Ok, u.Gems);
            }
        }

        /// <summary>The shop's items; Table1 holds the codes of the skins on sale to the user (those it has not).</summary>
        public DataSet CheckShopItemList(string userKey, long userID)
        {
            User u = U(userKey, userID);
            return Ds(T(Shop.Select(s => new { s.ID, s.ItemCode, s.BuyName, s.Note, s.ItemID, s.ItemType, s.BuyItemType, s.BuyCount, s.MoneyCount, s.DateString })),
                T(Shop.Where(s => s.ItemType == SkinShop && !u.Skins.Contains(s.ItemID)).Select(s => new { Code = s.ItemCode })));
        }

        public DataSet CheckAttendenceReward() { return Ds(T(AttendanceRewards.Select(a => new { a.ID, a.ItemType, a.ItemID, a.ItemCount }))); }

        public DataSet CheckSouNoticeData() { return Ds(T(Notices.Select(n => new { n.ID, n.TitleKr, n.NoteKr, n.UpdateAct }))); }

        static Version Three(Version v) { return new Version(v.Major, v.Minor, Math.Max(0, v.Build)); }

        /// <summary>0 when open; the closed / maintenance state set in the data; 4002 for a version older than MinVersion.</summary>
        [OpResult]
        public Er CheckServerState(string deviceID, string version)
        {
            if (Rule.ServerState != Ok) return R(Rule.ServerState);
            Version v, min;
            bool old = Version.TryParse(version, out v) && Version.TryParse(Rule.MinVersion, out min) && Three(v) < Three(min);
            return R(old ? 4002 : Ok);
        }

        [OpResult]
        public Er CheckUserNickName(string nickName)
        {
            return R(string.IsNullOrEmpty(nickName) ? Fail : Users.Any(u => u.NickName == nickName) ? Owned : Ok);
        }

        public DataSet SouUserInquiry(string key)
        {
            return Ds(T(Inquiries.Where(i => i.Key == key).Select(i => new { i.Sender, i.Recipient })));
        }

        #endregion

        #region Decks

        /// <summary>deckList: the user shard IDs of the deck's cards, comma separated, one per copy.</summary>
        static List<long> DeckList(string deckList)
        {
            return (deckList ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(long.Parse).ToList();
        }

        int CheckDeck(User u, List<long> cards)
        {
            foreach (var g in cards.GroupBy(c => c))
            {
                Shard s = ShardsOf(u).FirstOrDefault(x => x.ID == g.Key);
                if (s == null || s.Count < g.Count()) return Again;
            }
            return cards.Count(c => Cards.Legends.Contains(Shards.First(s => s.ID == c).Sn)) > 1 ? OverLegend : Ok;
        }

        Deck DeckOf(User u, long id) { return Decks.FirstOrDefault(d => d.UserID == u.ID && d.ID == id); }

        public DataSet GetUserDeckListByUser(string userKey, long userID)
        {
            User u = U(userKey, userID);
            return Ds(T(Decks.Where(d => d.UserID == u.ID).Select(d => new { d.ID, DeckName = d.Name, DeckCount = d.Cards.Count })));
        }

        public DataSet GetUserDeckSetListByDeck(string userKey, long userID, long userDeckID)
        {
            Deck d = DeckOf(U(userKey, userID), userDeckID);
            return Ds(T((d == null ? new List<long>() : d.Cards).Select((c, i) => new { ID = (long)i + 1, UserShardID = c, ShardID = Shards.First(s => s.ID == c).Sn })));
        }

        public Er InsertUserDeck(string userKey, long userID, string deckName)
        {
            User u = U(userKey, userID);
            if (Decks.Any(d => d.UserID == u.ID && d.Name == deckName)) return R(SameDeckName);
            var deck = new Deck { ID = NewID(), UserID = u.ID, Name = deckName };
            Decks.Add(deck);
            return R(Ok, deck.ID);
        }

        public Er InsertUserDeckSet(string userKey, long userID, long userDeckID, long userShardID)
        {
            User u = U(userKey, userID);
            Deck d = DeckOf(u, userDeckID);
            if (d == null) return R(Fail);
            var cards = d.Cards.Concat(new[] { userShardID }).ToList();
            int code = CheckDeck(u, cards);
            if (code == Ok) d.Cards = cards;
            return R(code == Again ? Fail : code);
        }

        /// <summary>Saves a new deck with its cards: Ref "deckID,cardCount".</summary>
        public Er InsertUserDeckAndSet(string userKey, long userID, string deckName, string deckList)
        {
            User u = U(userKey, userID);
            if (Decks.Any(d => d.UserID == u.ID && d.Name == deckName)) return R(SameDeckName);
            List<long> cards = DeckList(deckList);
            int code = CheckDeck(u, cards);
            if (code != Ok) return R(code);
            var deck = new Deck { ID = NewID(), UserID = u.ID, Name = deckName, Cards = cards };
            Decks.Add(deck);
            return R(Ok, deck.ID + "," + cards.Count);
        }

        /// <summary>command "Change": the deck's cards become targetValue1 (as deckList above); Ref the deck id.</summary>
        public Er UpdateUserDeckAndSet(string userKey, long userID, long targetID, string command, string targetValue1, string targetValue2)
        {
            User u = U(userKey, userID);
            Deck d = DeckOf(u, targetID);
            if (d == null || command != "Change") return R(Fail);
            List<long> cards = DeckList(targetValue1);
            int code = CheckDeck(u, cards);
            if (code != Ok) return R(code);
            d.Cards = cards;
            return R(Ok, d.ID);
        }

        [OpResult]
        public Er DeleteUserDeckAndSet(string userKey, long userID, long deckID)
        {
            Deck d = DeckOf(U(userKey, userID), deckID);
            if (d == null) return R(Fail);
            Decks.Remove(d);
            return R(Ok);
        }

        #endregion

        #region Friends, invites, gifts

        public DataSet SearchUserOfNickNameForFriendList(string userKey, long userID, string friendNickName)
        {
            User u = U(userKey, userID);
            return Ds(T(Users.Where(x => x != u && x.NickName != "" && x.NickName.Contains(friendNickName ?? "")).Select(x => new { PID = x.ID, x.NickName })));
        }

        bool Linked(List<Link> links, long a, long b) { return links.Any(l => l.UserID == a && l.OtherID == b); }

        public Er InsertUserInvite(string userKey, long userID, long buddyID, string nickName)
        {
            User u = U(userKey, userID), b = Find(buddyID);
            if (b == null || b == u) return R(Fail);
            if (Linked(Friends, u.ID, b.ID) || Linked(Invites, u.ID, b.ID)) return R(Owned);
            var invite = new Link { ID = NewID(), UserID = u.ID, OtherID = b.ID };
            Invites.Add(invite);
            return R(Ok, invite.ID);
        }

        /// <summary>The invites the user has received: ID the invite, UserID and NickName the sender.</summary>
        public DataSet GetUserInvitedList(string userKey, long userID)
        {
            User u = U(userKey, userID);
            return Ds(T(Invites.Where(i => i.OtherID == u.ID).Select(i => new { i.ID, i.UserID, Find(i.UserID).NickName })));
        }

        /// <summary>Answers an invite (targetID: the invite's ID or its sender's): "Accept" makes the two friends, "Deny" drops it.</summary>
        public Er UpdateUserInvite(string userKey, long userID, long targetID, string command, string targetValue1, string targetValue2)
        {
            User u = U(userKey, userID);
            Link i = Invites.FirstOrDefault(x => x.OtherID == u.ID && (x.ID == targetID || x.UserID == targetID));
            if (i == null || (command != "Accept" && command != "Deny")) return R(Fail);
            Invites.Remove(i);
            if (command == "Accept" && !Linked(Friends, u.ID, i.UserID))
            {
                Friends.Add(new Link { ID = NewID(), UserID = u.ID, OtherID = i.UserID });
                Friends.Add(new Link { ID = NewID(), UserID = i.UserID, OtherID = u.ID });
            }
            return R(Ok);
        }

        /// <summary>The user's friends: FriendID is the friend's user ID.</summary>
        public DataSet GetUserFriendListByUser(string userKey, long userID)
        {
            User u = U(userKey, userID);
            return Ds(T(Friends.Where(f => f.UserID == u.ID).Select(f => new { f, o = Find(f.OtherID) })
                .Select(x => new { x.f.ID, FriendID = x.o.ID, UserID = u.ID, x.o.NickName, UserIcon = x.o.Icon, x.o.PlayState })));
        }

        [OpResult]
        public Er DeleteUserFriend(string userKey, long userID, long targetID)
        {
            User u = U(userKey, userID);
            return R(Friends.RemoveAll(f => (f.UserID == u.ID && f.OtherID == targetID) || (f.UserID == targetID && f.OtherID == u.ID)) > 0 ? Ok : Fail);
        }

        public DataSet GetUserGiftBoxListByUser(string userKey, long userID)
        {
            User u = U(userKey, userID);
            return Ds(T(Gifts.Where(g => g.UserID == u.ID).Select(g => new
                { g.ID, g.ItemType, g.ItemID, g.ItemCount, g.GiftType, GiftSource = g.Source, g.Subject, g.Detail, GiftReceive = false })));
        }

        /// <summary>Takes a gift out of the box into the user's holdings.</summary>
        public Er TransUserGiftToInven(string userKey, long userID, long userGiftBoxID)
        {
            User u = U(userKey, userID);
            Gift g = Gifts.FirstOrDefault(x => x.UserID == u.ID && x.ID == userGiftBoxID);
            if (g == null) return R(Fail);
            Gifts.Remove(g);
            if (g.ItemType >= Card && g.ItemType <= Champion) Give(u, g.ItemType, g.ItemID, g.ItemCount, g.Subject);
            return R(Ok);
        }

        #endregion

        #region Ranking

        DataTable Ranking(Func<User, bool> which)
        {
            var ranked = Users.Where(u => u.NickName != "" && u.Win + u.Lose > 0).OrderByDescending(u => u.RankScore).ToList();
            return T(ranked.Select((u, i) => new { u, i }).Where(x => which(x.u)).Take(100)
                .Select(x => new { Ranking = x.i + 1, x.u.RankScore, Rank = x.u.RankScore / 100, x.u.NickName }));
        }

        public DataSet GetUsersRankingDataOfTopRanker(string userKey, long userID) { U(userKey, userID); return Ds(Ranking(u => true)); }

        public DataSet GetUserRankOfSearch(string userKey, long userID, string searchNickName)
        {
            U(userKey, userID);
            return Ds(Ranking(u => u.NickName.Contains(searchNickName ?? "")));
        }

        /// <summary>Ref "change,score,rank,win,lose,rate,placed,placement" of the user's rank games; change is 1 (up) or
        /// 2 (down) when the rank differs from the one the last call answered.</summary>
        [OpResult]
        public Er InsertUserRankData(string userKey, long userID)
        {
            User u = U(userKey, userID);
            int games = u.Win + u.Lose, rank = u.RankScore / 100;
            int change = u.ShownRank == null || u.ShownRank == rank ? 0 : rank > u.ShownRank ? 1 : 2;
            u.ShownRank = rank;
            return R(Ok, string.Format(CultureInfo.InvariantCulture, "{7},{0},{1},{2},{3},{4:0.##},{5},{6}",
                u.RankScore, rank, u.Win, u.Lose, games == 0 ? 0f : 100f * u.Win / games, Math.Min(games, Rule.Placement), Rule.Placement, change));
        }

        public DataSet GetUserRankRecordList(string userKey, long userID)
        {
            User u = U(userKey, userID);
            var mine = Records.Where(r => r.UserID == u.ID).ToList();
            int win = mine.Count(r => r.Win);
            return Ds(T(new[] { new { BattleCount = mine.Count, WinCount = win, LoseCount = mine.Count - win, WinningRate = mine.Count == 0 ? 0.0 : 100.0 * win / mine.Count } }),
                T(mine.Select(r => new { r, p = Find(r.PartnerID) }).Select(x => new
                    { UserIcon = x.p == null ? 0 : x.p.Icon, NickName = x.p == null ? "" : x.p.NickName, PartnerRank = x.p == null ? 0 : x.p.RankScore / 100, BattleState = x.r.Win })));
        }

        #endregion

        #region Battle

        Field FieldOf(User u, long id) { return Fields.FirstOrDefault(f => f.ID == id && (f.OwnerID == u.ID || f.VisitID == u.ID)); }

        /// <summary>Waits (letting other calls in) until the condition holds or the seconds have passed.</summary>
        void Wait(Func<bool> done, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end) Monitor.Wait(this, TimeSpan.FromMilliseconds(Math.Max(1, Math.Min(200, (end - DateTime.Now).TotalMilliseconds))));
        }

        public Er OpenBattleField(string userKey, long userID, long visitID, int battleType)
        {
            User u = U(userKey, userID);
            var f = new Field { ID = NewID(), OwnerID = u.ID, VisitID = visitID, BattleType = battleType, FirstTurn = random.Next(2) == 0, Opened = DateTime.Now };
            Fields.Add(f);
            return R(Ok, f.ID);
        }

        /// <summary>Ref: the field a friend opened for the user to join, or "0".</summary>
        public Er GetFriendBattleField(string userKey, long userID)
        {
            User u = U(userKey, userID);
            Field f = Fields.LastOrDefault(x => x.VisitID == u.ID && !x.Joined && !x.OwnerLeft);
            return R(Ok, f == null ? 0 : f.ID);
        }

        public DataSet GetBattleFieldListAtWaitByUser(string userKey, long userID, int battleType)
        {
            User u = U(userKey, userID);
            return Ds(T(Fields.Where(f => f.BattleType == battleType && f.VisitID == 0 && f.OwnerID != u.ID && !f.OwnerLeft)
                .Select(f => new { f.ID, f.OwnerID, f.VisitID, f.FirstTurn })));
        }

        /// <summary>The field's row, once someone has joined it or waitLimit seconds have passed.</summary>
        public DataSet GetBattleField(string userKey, long userID, long targetID, int waitLimit)
        {
            U(userKey, userID);
            Field f = Fields.FirstOrDefault(x => x.ID == targetID);
            if (f != null) Wait(() => f.Joined, waitLimit);
            return Ds(T((f == null ? new Field[0] : new[] { f }).Select(x => new { x.ID, x.OwnerID, x.VisitID, x.FirstTurn })));
        }

        public Er JoinBattleField(string userKey, long userID, long targetID)
        {
            User u = U(userKey, userID);
            Field f = Fields.FirstOrDefault(x => x.ID == targetID);
            if (f == null || f.Joined || f.OwnerLeft || f.OwnerID == u.ID || (f.VisitID != 0 && f.VisitID != u.ID)) return R(Fail);
            f.VisitID = u.ID;
            f.Joined = true;
            f.JoinedAt = DateTime.Now;
            return R(Ok, f.ID);
        }

        /// <summary>Ref: the open field between the user and visitID.</summary>
        public Er GetBattleFieldDataOfUser(string userKey, long userID, long visitID)
        {
            User u = U(userKey, userID);
            Field f = Fields.LastOrDefault(x => !x.OwnerLeft && !x.VisitLeft && ((x.OwnerID == u.ID && x.VisitID == visitID) || (x.OwnerID == visitID && x.VisitID == u.ID)));
            return f == null ? R(Fail) : R(Ok, f.ID);
        }

        /// <summary>The average wait before a field of the type was joined, "mm:ss" (1001 with the default when none was).</summary>
        Er MeanTime(int battleType)
        {
            var waits = Fields.Where(f => f.BattleType == battleType && f.Joined).Select(f => (f.JoinedAt - f.Opened).TotalSeconds).ToList();
            if (waits.Count == 0) return R(Fail, Rule.MeanTime);
            var t = TimeSpan.FromSeconds(waits.Average());
            return R(Ok, string.Format("{0:00}:{1:00}", (int)t.TotalMinutes, t.Seconds));
        }

        public Er GetBattleFieldMeanTime() { return MeanTime(Normal); }
        public Er GetBattleFieldMeanTimeOfRank() { return MeanTime(Rank); }
        public Er GetBattleFieldMeanTimeOfEvent() { return MeanTime(Event); }

        /// <summary>Queues a battle command for the other side of the field: Ref its number in the field.</summary>
        public Er SendBattleComm(string userKey, long userID, long targetID, int actType, int actTarget, int actProperty, string valueList)
        {
            User u = U(userKey, userID);
            Field f = FieldOf(u, targetID);
            if (f == null) return R(Fail);
            var c = new Comm { ID = NewID(), BattleID = f.ID, Sender = u.ID, CommCount = ++f.CommCount, ValueList = valueList ?? "" };
            Comms.Add(c);
            return R(Ok, c.CommCount);
        }

        /// <summary>The commands the other side sent that the user has not read yet (read now).</summary>
        public DataSet GetBattleCommListAtWaitByUser(string userKey, long userID, long targetID)
        {
            User u = U(userKey, userID);
            Field f = FieldOf(u, targetID);
            var unread = Comms.Where(c => f != null && c.BattleID == f.ID && c.Sender != u.ID && !c.Received).ToList();
            DataTable t = T(unread.Select(c => new { c.ID, c.BattleID, c.CommCount, Sender = (int)c.Sender, c.ValueList, ReceiveCheck = c.Received }));
            unread.ForEach(c => c.Received = true);
            return Ds(t);
        }

        /// <summary>0 while the partner is in the field or left it as the winner (this side plays the battle to its
        /// defeat); 2007 once the partner has left it otherwise.</summary>
        [OpResult]
        public Er CheckBattleFieldOfPartner(string userKey, long targetID, long userID)
        {
            User u = U(userKey, userID);
            Field f = FieldOf(u, targetID);
            if (f == null || f.VisitID == 0) return R(Fail);
            long partner = f.OwnerID == u.ID ? f.VisitID : f.OwnerID;
            return R((f.OwnerID == u.ID ? f.VisitLeft : f.OwnerLeft) && f.LeftWinner != partner ? Gone : Ok);
        }

        /// <summary>Leaves the field. battleResult: the owner won; battleState: the battle was played out, which
        /// pays powder to each side once. Ref "base,plus": the rank score before the battle and the change its
        /// record makes (0 outside rank battles).</summary>
        public Er EndBattleField(string userKey, long userID, long targetID, bool battleResult, bool battleState)
        {
            User u = U(userKey, userID);
            Field f = FieldOf(u, targetID);
            if (f == null) return R(Fail);
            bool owner = f.OwnerID == u.ID;
            if (owner ? f.OwnerLeft : f.VisitLeft) return R(Ok, "0,0");
            if (owner) f.OwnerLeft = true; else f.VisitLeft = true;
            bool won = owner == battleResult;
            if (won) f.LeftWinner = u.ID;
            if (battleState) u.Powder += won ? Rule.BattleWin : Rule.BattleLose;
            int plus = !battleState || f.BattleType != Rank ? 0 : won ? Rule.RankWin : -Math.Min(u.RankScore, Rule.RankLose);
            return R(Ok, u.RankScore + "," + plus);
        }

        /// <summary>Records the user's last battle against its partner; a rank battle moves the rank score.</summary>
        public Er EnterUserBattleRecord(string userKey, long userID, long winnerID, int battleType)
        {
            User u = U(userKey, userID);
            Field f = Fields.LastOrDefault(x => (x.OwnerID == u.ID || x.VisitID == u.ID) && x.VisitID != 0);
            bool won = winnerID == u.ID;
            Records.Add(new Record { UserID = u.ID, PartnerID = f == null ? 0 : f.OwnerID == u.ID ? f.VisitID : f.OwnerID, Win = won });
            if (battleType == Rank)
            {
                if (won) { u.Win++; u.RankScore += Rule.RankWin; }
                else { u.Lose++; u.RankScore = Math.Max(0, u.RankScore - Rule.RankLose); }
            }
            return R(Ok);
        }

        #endregion
    }
}
