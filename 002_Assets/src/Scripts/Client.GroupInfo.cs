/*
 * Keeps a client-side copy of one group and its members, filled from server profile messages.
 * GroupData.Update rebuilds the whole member list from a TGroupProfile, creating one
 * GroupMemberData per entry, and then marks the group as loaded. GetMember and DelMember look up,
 * add to or remove from that same list by uin. Destory empties the list and clears the loaded
 * flag, and UpdateFinish passes on to DispatcherUpdateFinishEvent from the base class. Each member
 * keeps the group id it was built with and gets its fields from either a full member profile or a
 * smaller notify message.
 */
namespace TelroNor {
using UnityEngine;
using System.Collections.Generic;
using Wup.Jce;
using System.Xml.Serialization;

/// <summary>
/// 群信息数据结构(服务端)
/// </summary>
public class GroupData : BaseProxy {

    /// <summary>
    /// Backs hasData. It is set only at the end of Update and cleared only in Destory, so a group
    /// made by the constructor reports no data until a profile has been applied.
    /// </summary>
    private bool _hasData;

    public GroupData(int groupId) {
        this.groupId = groupId;
    }

    public int groupId {
        get;
        set;
    }

    public string groupName {
        get;
        set;
    }

    public long groupHostUin {
        get;
        set;
    }

    public long createTime {
        get;
        set;
    }

    public string groupIntro {
        get;
        set;
    }

    public List<GroupMemberData> members {
        get;
        set;
    }

    public bool hasData {
        get {
            return _hasData;
        }
    }

    public void Update(MiniGameClientProto.TGroupProfile tGroup) {
        this.groupId = tGroup.iGroupID;
        this.groupName = tGroup.sGroupName;
        this.groupHostUin = tGroup.lCreater;
        this.createTime = tGroup.lCreateTime;
        this.groupIntro = tGroup.strGroupIntro;
        this.members = new List<GroupMemberData>();
        for (int i = 0; i < tGroup.vMember.Count; i ++) {
            var memberData = new GroupMemberData(this.groupId);
            memberData.Update(tGroup.vMember[i]);
            this.members.Add(memberData);
        }
        this._hasData = true;
    }

    /// <summary>
    /// Linear search that returns the first member with a matching uin. A null list is first
    /// replaced by an empty one, so the loop always has a list to read. With create true and no
    /// match, a blank member is appended and returned, and its uin stays 0 until the caller sets
    /// it.
    /// </summary>
    public GroupMemberData GetMember(long lUin, bool create = false) {
        if (this.members == null) {
            this.members = new List<GroupMemberData>();
        }
        for (int i = 0; i < members.Count; i ++) {
            if (members[i].uin == lUin) {
                return members[i];
            }
        }
        if (create) {
            var member = new GroupMemberData(this.groupId);
            this.members.Add(member);
            return member;
        }
        return null;
    }

    /// <summary>
    /// Removes only the first member whose uin matches. The break right after RemoveAt stops the
    /// loop before the shifted indices are visited. A null list or no match leaves everything as it
    /// was.
    /// </summary>
    public void DelMember(long uin) {
        if (this.members != null) {
            for (int i = 0; i < members.Count; i++) {
                if (members[i].uin == uin) {
                    members.RemoveAt(i);
                    break;
                }
            }
        }
    }

    public void UpdateFinish() {
        this.DispatcherUpdateFinishEvent();
    }

    /// <summary>
    /// Acts only when members is non-null, so a second call does nothing; hasData is reset in the
    /// same branch.
    /// </summary>
    public void Destory() {
        if (this.members != null) {
            this.members.Clear();
            this.members = null;
            this._hasData = false;
        }
    }
}

/// <summary>
/// 群成员信息
/// </summary>
public class GroupMemberData {

    public GroupMemberData(int groupId) {
        this.groupId = groupId;
    }

    public long uin {
        get;
        set;
    }

    public string openId {
        get;
        set;
    }

    public string nickName {
        get;
        set;
    }

    public string faceUrl {
        get;
        set;
    }

    public int sex {
        get;
        set;
    }

    public string provice {
        get;
        set;
    }

    public string city {
        get;
        set;
    }

    public int position {
        get;
        set;
    }

    public int groupId {
        get;
        set;
    }

    public long joinTime {
        get;
        set;
    }

    public void Update(MiniGameClientProto.TGroupMemberProfile memberProfile) {
        this.uin = memberProfile.lUin;
        this.openId = memberProfile.strOpenId;
        this.nickName = memberProfile.sNickName;
        this.faceUrl = memberProfile.strFaceUrl;
        this.sex = memberProfile.iSex;
        this.provice = memberProfile.sProvice;
        this.city = memberProfile.sCity;
        this.position = memberProfile.position;
        this.joinTime = memberProfile.lJoinTime;
    }

    /// <summary>
    /// A notify message carries only uin, nickname and face url, so every other field keeps its
    /// earlier value.
    /// </summary>
    public void Update(MiniGameClientProto.TGroupNotify groupNotify) {
        this.uin = groupNotify.lUin;
        this.nickName = groupNotify.sNickName;
        this.faceUrl = groupNotify.strFaceUrl;
    }

    public bool CanCreateBoard() {
        return true;
    }

    /// <returns>The clone.</returns>
    /// <param name="memberData">Member data.</param>
    public GroupMemberData Clone(GroupMemberData memberData) {
        // Copies from the argument, not from this instance, and takes only groupId, nickName and
        // faceUrl. uin, openId, position and the other fields stay at their defaults in the copy.
        var data = new GroupMemberData(memberData.groupId);
        data.nickName = memberData.nickName;
        data.faceUrl = memberData.faceUrl;
        return data;
    }
}
}
