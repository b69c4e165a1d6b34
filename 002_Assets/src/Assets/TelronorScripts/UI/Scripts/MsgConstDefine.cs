/*
 * Bundles a message id with two untyped parameters, all stored as public fields by the
 * constructor.
 */
using UnityEngine;
namespace TelroNor {
    internal class MsgData {
        public int msgId;
        public object param1;
        public object param2;
        public MsgData(int key, object p1, object p2) {
            msgId = key;
            param1 = p1;
            param2 = p2;
        }
    }
}
