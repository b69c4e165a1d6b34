/*
 * Keeps user profiles, balance and group lists as UserData entries keyed by uin, fills them from
 * server replies, and mirrors the logged-in user's replies to files in a per-uin directory. Each
 * request method first checks whether a QCoroutiner for the same id is already running and returns
 * it instead of sending again; otherwise it builds a Jce request and sends it. The handlers
 * registered in InitEvent decode the reply, update UserData, save the raw response bytes and fire
 * a ModelEvent. The three cached response fields also act as "already loaded" markers.
 * GetUserDataByUin and GetUserGroups read the files only while the matching field is null and the
 * uin is the logged-in one.
 */
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using IxlaRio;

namespace TelroNor
{
	public class UserModel : BaseModel
	{
		/// <summary>
		/// File names that the constructor appends to the directory DataPathManager returns for the
		/// current uin.
		/// </summary>
		const string USER_INFO_FILE_PATH = "userRickInfo.telronor";
		const string USER_BALLANCE_FILE_PATH = "userBallance.telronor";
		const string USER_GROUP_FILE_PATH = "userGroups.telronor";

		MiniGameHttpProto.TGetUserGameRichInfoResp _richInfoResp;
		MiniGameHttpProto.TGetUserGameBallanceResp _ballanceResp;
		MiniGameClientProto.TMsgResponseAddrBookUserGroups _userGroupsResp;

		/// <summary>
		/// One UserData per uin. Entries are added by the rich-info handler, or by GetUserDataByUin
		/// when create is true, and are never removed individually.
		/// </summary>
		private Dictionary<long, UserData> userDataDic = new Dictionary<long, UserData> ();
		private string myUserInfoFilePath = string.Empty;
		private string myUserBallanceFilePath = string.Empty;
		private string myUserGroupFilePath = string.Empty;

		/// <summary>
		/// The paths are fixed from the uin that is logged in when the singleton is first built.
		/// Because DestroyInstance clears mInstance, the next access rebuilds them from the uin
		/// current at that time.
		/// </summary>
		private UserModel()
		{
			myUserInfoFilePath = IxlaRio.DataPathManager.instance.GetPathWithEnvUin (LoginModel.instance.uin) + USER_INFO_FILE_PATH;
			myUserBallanceFilePath = IxlaRio.DataPathManager.instance.GetPathWithEnvUin (LoginModel.instance.uin) + USER_BALLANCE_FILE_PATH;
			myUserGroupFilePath = IxlaRio.DataPathManager.instance.GetPathWithEnvUin (LoginModel.instance.uin) + USER_GROUP_FILE_PATH;
		}

		private static UserModel mInstance = null;

		public static UserModel instance {
			get { 
				if (mInstance == null) {
					mInstance = new UserModel();
				}
				return mInstance;
			}
		}

		/// <summary>
		/// Clearing mInstance makes the next instance access construct a fresh model. userDataDic
		/// is set to null, so this object cannot be used afterwards.
		/// </summary>
		protected override void DestroyInstance ()
		{
			Destory ();
			userDataDic.Clear ();
			userDataDic = null;
			mInstance = null;
		}

		/// <summary>
		/// Dictionary.Add throws on a duplicate key, so each id must be registered only once across
		/// the base and derived InitEvent.
		/// </summary>
		protected override void InitEvent (Dictionary<MiniGameClientProto.MSGID, BaseModel.EventHandler> msgidDic,Dictionary<MiniGameHttpProto.CMDID, BaseModel.EventHandler> cmdidDic) {
			base.InitEvent (msgidDic, cmdidDic);
			cmdidDic.Add (MiniGameHttpProto.CMDID.CMDID_GET_GAME_RICH_INFO, OnGetRichInfoHandler);
			cmdidDic.Add (MiniGameHttpProto.CMDID.CMDID_GET_GAME_BALLANCE, OnGetBallanceHandler);

			msgidDic.Add (MiniGameClientProto.MSGID.MSGID_ADDRESSBOOK_USERGROUPS, OnGetUserGroups);
			msgidDic.Add (MiniGameClientProto.MSGID.MSGID_USERPROFILE_MODIFY, onUserProfileModifyResp);
		}

		/// <summary>
		/// param1 carries the encoded reply and param2 is not used. The logged-in user's entry is
		/// created if missing. Groups are applied and the file saved before OnGetUserGroup fires,
		/// so listeners already see the new list.
		/// </summary>
		protected void OnGetUserGroups(object param1, object param2){
			MiniGameClientProto.TMsgResponseAddrBookUserGroups tResp = new MiniGameClientProto.TMsgResponseAddrBookUserGroups();
			MiniGameClientProto.ProtoUtil.BytesToJceStruct ((byte[])param1, tResp);

			TKLog.Debug (MiniGameClientProto.ProtoUtil.JceStructToString (tResp));

			UserData userData = GetUserDataByUin (LoginModel.instance.uin, true);
			UpdateUserGroupByResp (userData, tResp);

			_userGroupsResp = tResp;
			SaveDicFile(myUserGroupFilePath, MiniGameClientProto.ProtoUtil.JceStructToBytes(_userGroupsResp));
			EventDispatcherManager.instance.FireEvent<ModelEvent> (ModelEvent.OnGetUserGroup, (short)0, (long)LoginModel.instance.uin);

			// DynamicModel is refreshed only when the reply carries at least one group. An empty
			// or null list skips it.
			if (tResp.stGroupProfile != null && tResp.stGroupProfile.Count > 0) {
				DynamicModel.Instance.UpdateListWithUserGroup ();
			}
		}

		/// <summary>
		/// Applies to any known uin; unknown uins are ignored because create is false. The cached
		/// reply and its file are touched only for the logged-in user, and only after a full groups
		/// reply has been cached.
		/// </summary>
		public void AddGroupDataToUserData(MiniGameClientProto.TGroupProfile groupProfile, long userUin){
			UserData userData = GetUserDataByUin (userUin, false);
			if (userData != null) {
				userData.AddGroupData (groupProfile);
				if (userData.lUin == LoginModel.instance.uin && _userGroupsResp != null) {
					if (_userGroupsResp.stGroupProfile == null) {
						_userGroupsResp.stGroupProfile = new List<MiniGameClientProto.TGroupProfile> ();
					}
					// The flag becomes true when the group ID is already in the cached list. The
					// append and save therefore happen only for IDs that are not present yet.
					bool isNewGroup = false;
					for (int i = 0; i < _userGroupsResp.stGroupProfile.Count; i ++) {
						if (_userGroupsResp.stGroupProfile[i].iGroupID == groupProfile.iGroupID) {
							isNewGroup = true;
							break;
						}
					}
					if (!isNewGroup) {
						_userGroupsResp.stGroupProfile.Add (groupProfile);
						SaveDicFile (myUserGroupFilePath, MiniGameClientProto.ProtoUtil.JceStructToBytes (_userGroupsResp));
					}

				}
			}
		}
		/// <summary>
		/// Removes the group from the user's data. For the logged-in user it also drops the first
		/// cached entry with that ID.
		/// </summary>
		public void DeleteGroupDataToUserData(int groupId, long userUin){
			UserData userData = GetUserDataByUin (userUin, false);
			if (userData != null) {
				userData.DelGroupData (groupId);
				if (userData.lUin == LoginModel.instance.uin && _userGroupsResp != null && _userGroupsResp.stGroupProfile != null) {
					for (int i = 0; i < _userGroupsResp.stGroupProfile.Count; i ++) {
						if (_userGroupsResp.stGroupProfile[i].iGroupID == groupId) {
							_userGroupsResp.stGroupProfile.RemoveAt (i);
							break;
						}
					}
					// The file is rewritten even when no cached entry matched.
					SaveDicFile (myUserGroupFilePath, MiniGameClientProto.ProtoUtil.JceStructToBytes (_userGroupsResp));
				}
			}
		}

		/// <summary>
		/// Drops group ID 0 and keeps only the first profile for each repeated ID. For example, IDs
		/// [5, 0, 5, 7] become [5, 7]. When stGroupProfile is null, neither the groups nor
		/// maxCanCreateGroupCount are changed.
		/// </summary>
		void UpdateUserGroupByResp(UserData userData, MiniGameClientProto.TMsgResponseAddrBookUserGroups res){
			List<MiniGameClientProto.TGroupProfile> groupDatas = new List<MiniGameClientProto.TGroupProfile> ();
			if (res.stGroupProfile != null) {
				for (int i = 0; i < res.stGroupProfile.Count; i ++) {
					if (res.stGroupProfile[i].iGroupID != 0) {
						bool hasSameGroup = false;
						for (int j = 0; j < groupDatas.Count; j ++) {
							if (groupDatas[j].iGroupID == res.stGroupProfile[i].iGroupID) {
								hasSameGroup = true;
								break;
							}
						}
						if (!hasSameGroup) {
							groupDatas.Add (res.stGroupProfile [i]);
						}
					}
				}

				userData.UpdateGroupDatas (groupDatas);
				userData.maxCanCreateGroupCount = res.iUserMaxCanCreateGroup;
			}
		}

		/// <summary>
		/// Does not change local data. The reply's iUserProfileModifyRspType is passed on through
		/// OnModifyProfile.
		/// </summary>
		protected void onUserProfileModifyResp(object param1,object param2){
			MiniGameClientProto.TMsgResponseUserProfileModify tResp = new MiniGameClientProto.TMsgResponseUserProfileModify ();

			MiniGameClientProto.ProtoUtil.BytesToJceStruct ((byte[])param1, tResp);
			TKLog.Debug (MiniGameClientProto.ProtoUtil.JceStructToString (tResp));
			EventDispatcherManager.instance.FireEvent<ModelEvent> (ModelEvent.OnModifyProfile, tResp.iUserProfileModifyRspType, null);
		}

		/// <summary>
		/// The address-book request is serialised and carried as the byte payload of a
		/// TMsgTransmitMsg.
		/// </summary>
		public QCoroutiner RequestUserGroups(){
			MiniGameClientProto.MSGID msgid = MiniGameClientProto.MSGID.MSGID_ADDRESSBOOK_USERGROUPS;
			if (IsQCoroutinerRuning (msgid)) {
				TKLog.Debug("MSGID_ADDRESSBOOK_USERGROUPS is running");
				return GetQCoroutiner (msgid);
			}
			MiniGameClientProto.TMsgRequestAddrBookUserGroups tReq = new MiniGameClientProto.TMsgRequestAddrBookUserGroups ();
			tReq.lUin = LoginModel.instance.uin;

			MiniGameClientProto.TMsgTransmitMsg tMsg = new MiniGameClientProto.TMsgTransmitMsg ();
			tMsg.vMsgData = new List<byte>(MiniGameClientProto.ProtoUtil.JceStructToBytes(tReq));

			AddTimeout(msgid, ModelEvent.OnGetUserGroup, (short)1100, null);

			return SendMsg (msgid, tMsg, true, true);
		}

		#region MSGID

		/// <summary>
		/// Any uin in a successful reply gets or creates its UserData entry. The event fires before
		/// the response is cached and written to the info file.
		/// </summary>
		protected void OnGetRichInfoHandler (object param1, object param2)
		{
			MiniGameHttpProto.TGetUserGameRichInfoResp tResp = new MiniGameHttpProto.TGetUserGameRichInfoResp ();
			byte[] bytes = (byte[])param1;
			MiniGameClientProto.ProtoUtil.BytesToJceStruct (bytes, tResp);
			TKLog.Debug (MiniGameClientProto.ProtoUtil.JceStructToString (tResp));
			if (tResp.eResult == 0) { // success
				long lUin = tResp.stUserGameInfo.uid.lUin;
				UserData userData = GetUserDataByUin (lUin, false);
				if (userData == null) {
					userData = new UserData (tResp.stUserGameInfo.uid.lUin);
					userDataDic.Add (lUin, userData);
				}
				userData.UpdateUserData (tResp.stUserGameInfo);
				EventDispatcherManager.instance.FireEvent<ModelEvent> (ModelEvent.OnGetUserRichInfo, tResp.eResult, lUin);
				_richInfoResp = tResp;
				SaveDicFile(myUserInfoFilePath, MiniGameClientProto.ProtoUtil.JceStructToBytes(_richInfoResp));
			} else {
				// On failure the event carries uin 0, since the reply has no usable user info.
				EventDispatcherManager.instance.FireEvent<ModelEvent> (ModelEvent.OnGetUserRichInfo, tResp.eResult, 0);
			}
		}

		/// <summary>
		/// The event fires on both success and failure, with the logged-in uin. Local data and the
		/// file change only when eResult is 0.
		/// </summary>
		protected void OnGetBallanceHandler (object param1, object param2)
		{
			MiniGameHttpProto.TGetUserGameBallanceResp tResp = new MiniGameHttpProto.TGetUserGameBallanceResp ();
			MiniGameClientProto.ProtoUtil.BytesToJceStruct ((byte[])param1, tResp);
			TKLog.Debug (MiniGameClientProto.ProtoUtil.JceStructToString (tResp));

			if (tResp.eResult == 0) {
				UserData userData = GetUserDataByUin (LoginModel.instance.uin, true);
				userData.UpdateBallance (tResp);

				_ballanceResp = tResp;
				SaveDicFile(myUserBallanceFilePath, MiniGameClientProto.ProtoUtil.JceStructToBytes(_ballanceResp));
			}
			EventDispatcherManager.instance.FireEvent<ModelEvent> (ModelEvent.OnGetBallance, tResp.eResult, LoginModel.instance.uin);
		}
		#endregion

		/// <summary>
		/// The running check is per command, not per uin. A call for another uin while a request is
		/// in flight gets the earlier request's coroutine back.
		/// </summary>
		public QCoroutiner RequestUserInfo(long lUin, short gameId = 0){
			MiniGameHttpProto.CMDID cmdId = MiniGameHttpProto.CMDID.CMDID_GET_GAME_RICH_INFO;

			if (IsQCoroutinerRuning (cmdId)) {
				return GetQCoroutiner (cmdId);
			}
			MiniGameHttpProto.TGetUserGameRichInfoReq tReq = new MiniGameHttpProto.TGetUserGameRichInfoReq ();
			MiniGameHttpProto.TUid tUid = new MiniGameHttpProto.TUid ();
			tUid.lUin = lUin;
			// A gameId of 0 leaves nGameId at the struct's default.
			if (gameId != 0) {
				tUid.nGameId = gameId;
			}
			tUid.nUidType = (short)MiniGameClientProto.ProtoUtil.uidType;
			tUid.sOpenId = LoginModel.instance.openId;
			tUid.sToken = LoginModel.instance.accessToken;
			tReq.reqUid = tUid;
			tReq.reqtype = 1;
			tReq.sPayToken = LoginModel.instance.payToken;
			tReq.sPf = LoginModel.instance.pf;

			AddTimeout (cmdId, ModelEvent.OnGetUserRichInfo, 1100, null);

			return SendMsg (cmdId, tReq, true);
		}

		public QCoroutiner RequestGameBallance(){
			MiniGameHttpProto.CMDID cmdId = MiniGameHttpProto.CMDID.CMDID_GET_GAME_BALLANCE;

			if (IsQCoroutinerRuning (cmdId)) {
				return GetQCoroutiner (cmdId);
			}

			MiniGameHttpProto.TGetUserGameBallanceReq tReq = new MiniGameHttpProto.TGetUserGameBallanceReq ();
			MiniGameHttpProto.TUid tUid = new MiniGameHttpProto.TUid ();
			tUid.lUin = LoginModel.instance.uin;
			tUid.nUidType = (short)MiniGameClientProto.ProtoUtil.uidType;
			tUid.sOpenId = LoginModel.instance.openId;
			tUid.sToken = LoginModel.instance.accessToken;
			tReq.reqUid = tUid;
			tReq.sToken = LoginModel.instance.accessToken;
			tReq.sPayToken = LoginModel.instance.payToken;
			tReq.sPf = LoginModel.instance.pf;

			// Unlike the other requests, this timeout is registered with null for its error value.
			AddTimeout (cmdId, ModelEvent.OnGetBallance, null, null);

			return SendMsg (cmdId, tReq, true);
		}

		/// <summary>
		/// No timeout is registered for this request.
		/// </summary>
		public QCoroutiner requestModifySinature(string sign)
		{
			MiniGameClientProto.MSGID msgid = MiniGameClientProto.MSGID.MSGID_USERPROFILE_MODIFY;
			if (IsQCoroutinerRuning (msgid)) {
				return GetQCoroutiner (msgid);
			}

			MiniGameClientProto.TMsgRequestUserProfileModify tReq = new MiniGameClientProto.TMsgRequestUserProfileModify ();

			// The signature is stored locally before the server replies. If the logged-in user has
			// no entry, the request is sent without stUserProfile.
			UserData userData = GetMyUserData ();
			if (userData != null) {
				userData.mSignature = sign;
				tReq.stUserProfile = new UserProfileClient.TUserProfile ();
				tReq.stUserProfile.stOpenPlatProfile = new UserProfileClient.TOpenPlatProfile ();
				tReq.stUserProfile.stOpenPlatProfile.sOpenID = LoginModel.instance.openId;
				tReq.stUserProfile.stOpenPlatProfile.sCity = userData.city;
				tReq.stUserProfile.stOpenPlatProfile.sProvice = userData.provice;
				tReq.stUserProfile.stOpenPlatProfile.sNickName = userData.nickName;
				tReq.stUserProfile.stOpenPlatProfile.sIconUrl = userData.faceUrl;
				tReq.stUserProfile.stOpenPlatProfile.sSignature = userData.mSignature;
				tReq.stUserProfile.stOpenPlatProfile.iSex = (int)userData.gender;
			}

			TKLog.Debug (MiniGameClientProto.ProtoUtil.JceStructToString (tReq));
			MiniGameClientProto.TMsgTransmitMsg tMsg = new MiniGameClientProto.TMsgTransmitMsg ();
			tMsg.vMsgData = new List<byte>(MiniGameClientProto.ProtoUtil.JceStructToBytes(tReq));
			return SendMsg (msgid, tMsg, true, true);
		}

		/// <summary>
		/// Returns null for an unknown uin unless create is true. For the logged-in uin, a returned
		/// entry is also filled once from the saved rich-info and balance files.
		/// </summary>
		public UserData GetUserDataByUin(long lUin, bool create = false){
			UserData userData = null;
			if (userDataDic.ContainsKey (lUin)) {
				userData = userDataDic [lUin];
			}
			if (userData == null && create) {
				userData = new UserData (lUin);
				userDataDic.Add (lUin, userData);
			}
			if (userData != null) { // for check files
				// _richInfoResp is assigned only after a successful read, so a failed read is
				// retried on the next call.
				if (lUin == LoginModel.instance.uin && _richInfoResp == null && File.Exists (myUserInfoFilePath)) {
					try{
						_richInfoResp = LoadUserInfoFromDic ();
						userData.UpdateUserData (_richInfoResp.stUserGameInfo);
					}catch(Exception ex){
						TKLog.Error ("read rich info file failed: " + ex.Message);
					}
				}
				if (lUin == LoginModel.instance.uin && _ballanceResp == null && File.Exists (myUserBallanceFilePath)) {
					try{
						// _ballanceResp is assigned before reading, so a failed read still leaves
						// it non-null and the file is not read again.
						_ballanceResp = new MiniGameHttpProto.TGetUserGameBallanceResp ();
						byte[] bytes = File.ReadAllBytes(myUserBallanceFilePath);
						MiniGameClientProto.ProtoUtil.BytesToJceStruct (bytes, _ballanceResp);

						userData.UpdateBallance(_ballanceResp);
					}catch(Exception ex){
						TKLog.Error ("read user ballance file failed: " + ex.Message);
					}
				}
			}
			return userData;
		}

		/// <summary>
		/// File.ReadAllBytes throws if the file is missing. The caller in GetUserDataByUin checks
		/// File.Exists first.
		/// </summary>
		public MiniGameHttpProto.TGetUserGameRichInfoResp LoadUserInfoFromDic(){
			MiniGameHttpProto.TGetUserGameRichInfoResp tResp = new MiniGameHttpProto.TGetUserGameRichInfoResp ();
			byte[] bytes = File.ReadAllBytes(myUserInfoFilePath);
			MiniGameClientProto.ProtoUtil.BytesToJceStruct (bytes, tResp);
			return tResp;
		}

		/// <summary>
		/// Replaces the whole file with the given bytes.
		/// </summary>
		void SaveDicFile(string filePath, byte[] bytes){
			File.WriteAllBytes (filePath, bytes);
		}

		/// <summary>
		/// Returns null for a uin with no entry. For the logged-in uin, the saved groups file is
		/// applied once. This read is not inside a try block, so I/O or decode exceptions reach the
		/// caller.
		/// </summary>
		public List<GroupData> GetUserGroups(long lUin){
			UserData userData = GetUserDataByUin (lUin);
			if (userData == null) {
				return null;
			}
			if (lUin == LoginModel.instance.uin && _userGroupsResp == null && File.Exists(myUserGroupFilePath)) {
				_userGroupsResp = new MiniGameClientProto.TMsgResponseAddrBookUserGroups ();
				byte[] bytes = File.ReadAllBytes(myUserGroupFilePath);
				MiniGameClientProto.ProtoUtil.BytesToJceStruct (bytes, _userGroupsResp);

				UpdateUserGroupByResp (userData, _userGroupsResp);
			}
			return userData.groupDatas;
		}

		/// <summary>
		/// Uses create = false, so this returns null until the logged-in user's entry exists.
		/// </summary>
		public UserData GetMyUserData(){
			return GetUserDataByUin (LoginModel.instance.uin);
		}
	}
}
