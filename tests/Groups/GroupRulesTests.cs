/*
 * Checks the server's group rules over player links, with no screens. Each test starts the engine
 * with GameDriver and opens one or two ProtoClient links. Small helpers send each request through
 * Transmit with its MSGID and request type. The result is read from each response's own result
 * field, whose name differs by type (nResult, nResultID, nResut). The tests share the Engine
 * collection, so xUnit does not run them in parallel with each other.
 */
using System.Collections.Generic;
using System.Linq;
using MiniGameClientProto;
using Xunit;

namespace Tests.Groups
{
    // The rules the group jobs (J31-J36) rest on, as the server stand-in answers them: who may do what in a group,
    // and how messages and unread counts are kept by number.
    [Collection("Engine")]
    public class GroupRulesTests
    {
        [Fact]
        public void AGroupNeedsANameAndOnePlayerCreatesAtMostFive()
        {
            // The using declarations dispose in reverse order, so the links close before the
            // driver and live wholly inside one running engine.
            using var game = new GameDriver();
            using var host = new ProtoClient("rules-host");
            // A name of a single space gets the empty-name code, so a whitespace-only name is
            // refused like an empty one.
            Assert.Equal(1021, Create(host, " ").nResult);     // RES_ERR_GroupNameEmpty
            for (int i = 0; i < 5; i++)
            {
                // Five distinct names from the same player all succeed; the limit is first hit by
                // the sixth.
                Assert.Equal(0, Create(host, "群" + i).nResult);
            }
            Assert.Equal(1019, Create(host, "群5").nResult);   // RES_ERR_USERCREATEGROUPREACHLIMIT
        }

        [Fact]
        public void OnlyManagersTakeInApplicantsAndOnlyTheHostSetsPositions()
        {
            using var game = new GameDriver();
            using var host = new ProtoClient("rules-host");
            using var other = new ProtoClient("rules-other");
            // The host creates the group and takes its id from the returned profile; the other
            // link is not in it yet.
            int groupId = Create(host, "规则群").stGroupProfile.iGroupID;

            Assert.Equal(1031, Agree(host, groupId, other.Uin).nResultID);      // no application yet
            Assert.Equal(0, Apply(other, groupId).nResultID);
            // The other's application is pending at this point, yet agreeing to it as itself is
            // still refused.
            Assert.Equal(1011, Agree(other, groupId, other.Uin).nResultID);     // not a manager of the group
            // Once the host agrees, the other is a member, and that is what makes the second
            // application fail.
            Assert.Equal(0, Agree(host, groupId, other.Uin).nResultID);
            Assert.Equal(1012, Apply(other, groupId).nResultID);                // already a member

            // The other, now a member, may not change the host's position.
            Assert.Equal(1011, SetPosition(other, groupId, host.Uin, 90).nResut);
            Assert.Equal(1009, SetPosition(host, groupId, host.Uin, 90).nResut); // the host stays host
            // The host sets the other's position; the remove attempt below is made from that
            // position.
            Assert.Equal(0, SetPosition(host, groupId, other.Uin, 90).nResut);
            Assert.Equal(1011, Remove(other, groupId, host.Uin).nResut);        // a manager cannot remove the host
            Assert.Equal(1, Leave(host, groupId).nResut);                       // the host dissolves instead
            // The host then removes the other, and from then on the other's message fetch is
            // refused.
            Assert.Equal(0, Remove(host, groupId, other.Uin).nResut);
            Assert.Equal(1013, Messages(other, groupId, 0).nResut);             // not a member any more
        }

        [Fact]
        public void MessagesComeByNumberAndWhatOthersSaidIsUnreadUntilFetched()
        {
            using var game = new GameDriver();
            using var host = new ProtoClient("rules-host");
            using var other = new ProtoClient("rules-other");
            int groupId = Create(host, "消息群").stGroupProfile.iGroupID;
            // Apply and agree make the other a member; their results go unchecked here because the
            // test above covers them.
            Apply(other, groupId);
            Agree(host, groupId, other.Uin);
            // Both members fetch all messages first, so the created and joined lines are already
            // read before the chat and the unread count starts at zero.
            Messages(host, groupId, 0);
            Messages(other, groupId, 0);

            var chat = new TMsgResquestAddrBookGroupChat { iGroupID = groupId, sMsgContent = "你好" };
            // The host says one line; the other's dynamics then hold a single group line (iType 1)
            // keyed by the group id, with one unread message.
            Assert.Equal(0, host.Transmit<TMsgResponseAddrBookChat>(MSGID.MSGID_ADDRESSBOOK_CHAT, chat).nResult);
            TDynamicMessage dynamic = Dynamics(other).vecDynamicList.Single(d => d.iType == 1);
            Assert.Equal((groupId, 1), (dynamic.iKey1, dynamic.iNoReadMsgNum));
            Assert.Equal(0, Dynamics(host).vecDynamicList.Single(d => d.iType == 1).iNoReadMsgNum);   // one's own line is read

            // Fetching from 0 returns every message in order, and the create and join events are
            // stored as messages beside the chat.
            TMsgResponseAddrBookGroupMessage all = Messages(other, groupId, 0);
            Assert.Equal(new[] { 0, 0, 3 }, all.msgLists.Select(m => m.type).ToArray());    // created, joined, chat
            // The answer's lReqTime is where the next fetch starts; asking from it returns nothing
            // because no line came after.
            Assert.Empty(Messages(other, groupId, all.lReqTime).msgLists);
            // Fetching cleared the other's unread count across all of its dynamic lines.
            Assert.Equal(0, Dynamics(other).vecDynamicList.Sum(d => d.iNoReadMsgNum));
        }

        /// <summary>
        /// Each helper sends one request as the given player and returns the typed answer, so a
        /// test reads as a sequence of player actions.
        /// </summary>
        private static TMsgResponseAddrBookCreateGroup Create(ProtoClient who, string name)
        {
            return who.Transmit<TMsgResponseAddrBookCreateGroup>(MSGID.MSGID_ADDRESSBOOK_CREATEGROUP, new TMsgRequestAddrBookCreateGroup { sGroupName = name });
        }

        private static TMsgResponseAddrBookGroupApply Apply(ProtoClient who, int groupId)
        {
            return who.Transmit<TMsgResponseAddrBookGroupApply>(MSGID.MSGID_ADDRESSBOOK_GROUP_APPLY_JOIN, new TMsgRequestAddrBookGroupApply { iGroupId = groupId });
        }

        /// <summary>
        /// The reply field is set to 1 on every call; the tests above see the applicant become a
        /// member after it.
        /// </summary>
        private static TMsgResponseAddrBookGroupApply Agree(ProtoClient who, int groupId, uint applicant)
        {
            return who.Transmit<TMsgResponseAddrBookGroupApply>(MSGID.MSGID_ADDRESSBOOK_GROUP_AGREE_JOIN,
                new TMsgRequestAddrBookGroupAgreeApply { iGroupId = groupId, lUin = applicant, iReplyJoinGroup = 1 });
        }

        private static TMsgResponseAddrBookSetGroupPosition SetPosition(ProtoClient who, int groupId, uint member, int position)
        {
            return who.Transmit<TMsgResponseAddrBookSetGroupPosition>(MSGID.MSGID_ADDRESSBOOK_GROUP_SETPOSITION,
                new TMsgRequestAddrBookSetGroupPosition { iGroupId = groupId, lMemberUin = member, iMemberPosition = position });
        }

        private static TMsgResponseAddrBookDelMemFromGroup Remove(ProtoClient who, int groupId, uint member)
        {
            return who.Transmit<TMsgResponseAddrBookDelMemFromGroup>(MSGID.MSGID_ADDRESSBOOK_DELFRIENDSFROMGROUP,
                new TMsgRequestAddrBookDelMemFromGroup { iGroupId = groupId, lMemberUin = member });
        }

        private static TMsgResponseAddrBookRetreatGroup Leave(ProtoClient who, int groupId)
        {
            return who.Transmit<TMsgResponseAddrBookRetreatGroup>(MSGID.MSGID_ADDRESSBOOK_FRIENDRETREATGROUP, new TMsgRequestAddrBookRetreatGroup { iGroupID = groupId });
        }

        /// <summary>
        /// after is the position messages are asked from: 0 asks from the start, and an earlier
        /// answer's lReqTime asks only for newer ones.
        /// </summary>
        private static TMsgResponseAddrBookGroupMessage Messages(ProtoClient who, int groupId, long after)
        {
            return who.Transmit<TMsgResponseAddrBookGroupMessage>(MSGID.MSGID_ADDRESSBOOK_GROUP_GET_MESSAGE,
                new TMsgRequestAddrBookGroupMessage { iGroupID = groupId, lReqTime = after });
        }

        /// <summary>
        /// The request carries no fields; the answer lists the asking player's dynamic lines with
        /// their unread counts.
        /// </summary>
        private static TMsgResponeAddrBookDynamic Dynamics(ProtoClient who)
        {
            return who.Transmit<TMsgResponeAddrBookDynamic>(MSGID.MSGID_ADDRESSBOOK_DYBAMIC, new TMsgRequestAddrBookDynamic());
        }
    }
}
