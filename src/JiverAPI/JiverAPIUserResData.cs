/*
 * A plain user record holding a string id, a numeric user id, a nickname, a picture and an access
 * token.
 */
namespace JiverAPI {
    public struct JiverAPIUserResData {
        public string id;
        public long user_id;
        public string nickname;
        public string picture;
        public string access_token;
    }
}
