/*
 * Static entry point that passes JSON text to JSONNode.Parse.
 */
namespace Umeng {
    public static class JSON {
        public static JSONNode Parse(string aJSON) {
            return JSONNode.Parse(aJSON);
        }
    }
}
