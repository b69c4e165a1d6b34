/*
 * Checks the Jce runtime by writing protocol messages to a JceOutputStream and reading them back
 * through JceInputStream. Bytes and Parse make up the round trip used by most tests, and Package
 * builds a TPackage filled with edge values. The tests cover nested structs, lists, maps,
 * non-ASCII strings and defaults surviving a round trip, cut-short input throwing
 * JceDecodeException, unknown tags being skipped inside a list, and the name-and-value text
 * produced by Display.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MiniGameClientProto;
using MiniGameProtoTexas;
using MiniGameProtoTexasSO;
using Wup.Jce;
using Xunit;

namespace Tests.Protocol
{
    // J1: protocol messages written with the Jce runtime and read back.
    public class JceTests
    {
        /// <summary>
        /// Serializes a message through its own WriteTo, which puts each field under its tag
        /// number; toByteArray returns everything written so far.
        /// </summary>
        static byte[] Bytes(JceStruct msg)
        {
            var os = new JceOutputStream();
            msg.WriteTo(os);
            return os.toByteArray();
        }

        /// <summary>
        /// The new() constraint lets the helper start from an empty message, so any field absent
        /// from the bytes keeps the value the type starts with after ReadFrom runs.
        /// </summary>
        static T Parse<T>(byte[] bytes) where T : JceStruct, new()
        {
            var msg = new T();
            var input = new JceInputStream();
            input.warp(bytes, 0);
            msg.ReadFrom(input);
            return msg;
        }

        /// <summary>
        /// Values sit near edges: a large negative iUin, a negative message ID, an empty inner byte
        /// list, byte 255, an lServerTime wider than 32 bits, and a 300-byte vecSig whose (byte)i
        /// cast wraps 255 back to 0. Each call builds a new object, so tests call it again to get
        /// expected values.
        /// </summary>
        static TPackage Package()
        {
            return new TPackage
            {
                iVersion = 40050,
                iUin = -2000000000,
                iSequence = 1,
                iFlag = 2,
                vecMsgHead = new List<TMsgHead> { new TMsgHead { nMsgID = 11601, nMsgType = 1 }, new TMsgHead { nMsgID = -3, nMsgType = 0 } },
                vecMsgData = new List<List<byte>> { new List<byte> { 0, 255, 7 }, new List<byte>() },
                nUidType = 300,
                iGameID = 1046,
                lServerTime = 0x123456789AL,
                vecSig = Enumerable.Range(0, 300).Select(i => (byte)i).ToList(),
            };
        }

        [Fact]
        public void NestedMessagesRoundTrip()
        {
            var back = Parse<TPackage>(Bytes(Package()));
            Assert.Equal(40050, back.iVersion);
            Assert.Equal(-2000000000, back.iUin);
            Assert.Equal(2, back.iFlag);
            Assert.Equal(new short[] { 11601, -3 }, back.vecMsgHead.Select(h => h.nMsgID));
            Assert.Equal(new short[] { 1, 0 }, back.vecMsgHead.Select(h => h.nMsgType));
            Assert.Equal(new byte[] { 0, 255, 7 }, back.vecMsgData[0]);
            Assert.Empty(back.vecMsgData[1]);
            Assert.Equal((short)300, back.nUidType);
            Assert.Equal(0x123456789AL, back.lServerTime);
            // The expected vecSig is the bytes 0 to 255 followed by 0 to 43.
            Assert.Equal(Package().vecSig, back.vecSig);

            var login = new TMsgRequestLogin
            {
                nGameID = 7,
                vecPwdHash2 = new List<byte> { 1, 2 },
                iLoginType = 3,
                sMacAddr = new string('m', 400),
                sOpenLoginInfo = new TOpenFlatFormLoginInfo { sOpenID = "openid-微", sAccessToken = "tok", vServiceTicket = new List<byte> { 9 } },
                iLoginMode = -70000,
            };
            var l = Parse<TMsgRequestLogin>(Bytes(login));
            Assert.Equal(new string('m', 400), l.sMacAddr);
            Assert.Equal("openid-微", l.sOpenLoginInfo.sOpenID);
            Assert.Equal("tok", l.sOpenLoginInfo.sAccessToken);
            Assert.Equal(-70000, l.iLoginMode);
            // iClientLang is never set on login, so the value 2052 comes from the type's own
            // defaults and not from anything set in this test.
            Assert.Equal(2052, l.iClientLang);

            // uiUin is 5000000000, which is beyond the int range, and nMoney of -1 checks that
            // sign is kept.
            var player = new MiniGameProtoTexas.TPlayerInfo { nChair = 3, uiUin = 5000000000L, bLookOn = 1, nMoney = -1, nRestBet = 0, bDelegated = false,
                stProfessionalStatistics = new MiniGameProtoTexas.TProfessionalStatistics { vpip = 40, win = 2 } };
            var p = Parse<MiniGameProtoTexas.TPlayerInfo>(Bytes(player));
            Assert.Equal(5000000000L, p.uiUin);
            Assert.Equal(-1, p.nMoney);
            Assert.False(p.bDelegated);
            Assert.Equal(40, p.stProfessionalStatistics.vpip);

            // A string-keyed map of structs; zone2 carries 70000, which needs more than 16 bits,
            // along with an empty list.
            var ext = new MiniGameProtoTexasSO.TPlayerInfoExt { nVersion = 1, mapProfessionalStatistics = new Dictionary<string, TProfStats>
                { ["zone1"] = new TProfStats { nTotalRoundCount = 12, vecProfessionalStatistics = new List<MiniGameProtoTexasSO.TProfessionalStatistics> { new MiniGameProtoTexasSO.TProfessionalStatistics { nWin = 4 } } }, ["zone2"] = new TProfStats { nTotalRoundCount = 70000, vecProfessionalStatistics = new List<MiniGameProtoTexasSO.TProfessionalStatistics>() } } };
            var e = Parse<MiniGameProtoTexasSO.TPlayerInfoExt>(Bytes(ext));
            Assert.Equal(70000, e.mapProfessionalStatistics["zone2"].nTotalRoundCount);
            Assert.Equal(4, e.mapProfessionalStatistics["zone1"].vecProfessionalStatistics[0].nWin);

            var info = Parse<TCMD_NOTIFY_BASE_INFO>(Bytes(new TCMD_NOTIFY_BASE_INFO { dBetRaiseRate = 1.25, vecPlayers = new List<MiniGameProtoTexas.TPlayerInfo>() }));
            Assert.Equal(1.25, info.dBetRaiseRate);

            var added = Parse<TMsgResponseAddrBookAddFriendsToGroup>(Bytes(new TMsgResponseAddrBookAddFriendsToGroup { stGroupProfile = new TGroupProfile { iGroupID = 12, sGroupName = "好友群" } }));
            Assert.Equal("好友群", added.stGroupProfile.sGroupName);
        }

        [Fact]
        public void MissingOrCutShortDataThrows()
        {
            var os = new JceOutputStream();
            // Only tag 0 is written, so reading a TMsgHead from these bytes must fail rather than
            // return a half-filled head.
            os.Write((short)5, 0);
            Assert.Throws<JceDecodeException>(() => Parse<TMsgHead>(os.toByteArray()));

            byte[] full = Bytes(Package());
            // Both the encoding missing its last 10 bytes and its first 40 bytes alone must throw
            // instead of yielding a partial TPackage.
            Assert.Throws<JceDecodeException>(() => Parse<TPackage>(full.Take(full.Length - 10).ToArray()));
            Assert.Throws<JceDecodeException>(() => Parse<TPackage>(full.Take(40).ToArray()));
        }

        // A newer sender: a head with fields this client does not know, inside a list.
        class NewerHead : JceStruct
        {
            /// <summary>
            /// Tags 0 and 1 carry the two shorts that TMsgHead reads; tags 2 to 5 and 20 hold a
            /// list, a map, a nested struct, a double and a byte array, all of which the reader
            /// must step over.
            /// </summary>
            public override void WriteTo(JceOutputStream os)
            {
                os.Write((short)9, 0);
                os.Write((short)1, 1);
                os.Write(new List<string> { "a", "b" }, 2);
                os.Write(new Dictionary<int, string> { [1] = "x" }, 3);
                os.Write((JceStruct)new TMsgHead { nMsgID = 1, nMsgType = 1 }, 4);
                os.Write(3.5, 5);
                os.Write(new byte[] { 1, 2, 3 }, 20);
            }

            /// <summary>
            /// Left empty because this type is only ever written.
            /// </summary>
            public override void ReadFrom(JceInputStream _is)
            {
            }
        }

        [Fact]
        public void UnknownTagsAreSkipped()
        {
            var os = new JceOutputStream();
            os.Write(40050, 0);
            os.Write(1, 1);
            os.Write(2, 2);
            os.Write(0, 3);
            // Tag 4 is where TPackage reads vecMsgHead, so each NewerHead is decoded as a
            // TMsgHead. Tag 9 comes after it, and reading 77 there shows the reader kept its place
            // after skipping the extra tags.
            os.Write(new List<NewerHead> { new NewerHead(), new NewerHead() }, 4);
            os.Write(new List<List<byte>>(), 5);
            os.Write(77, 9);
            var p = Parse<TPackage>(os.toByteArray());
            Assert.Equal(2, p.vecMsgHead.Count);
            Assert.Equal((short)9, p.vecMsgHead[1].nMsgID);
            Assert.Equal(77, p.iGameID);
        }

        [Fact]
        public void DisplayPrintsNamesAndValues()
        {
            var sb = new StringBuilder();
            Package().Display(sb, 0);
            string text = sb.ToString();
            Assert.Contains("iVersion: 40050", text);
            Assert.Contains("nMsgID: 11601", text);
            // The long is concatenated as a decimal number, so the expected text contains its full
            // 64-bit value.
            Assert.Contains("lServerTime: " + 0x123456789AL, text);
        }
    }
}
