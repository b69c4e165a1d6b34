/*
 * Keeps one player's profile, balances and play statistics. The UpdateUserData overloads fill it
 * from different server messages, and each overwrites only the fields it maps. UpdateBallance can
 * also replace the balance fields, and addBallance can shift them. The player's groups live in a
 * private list that stays null until AddGroupData or UpdateGroupDatas creates it. Entries are
 * matched by groupId, and each new entry comes from GroupModel.Instance.GetGroupData and goes
 * through Update and then UpdateFinish.
 */
using System.Collections.Generic;
using IxlaRio;
using MiniGameHttpProto;
using MiniGameClientProto;

/// <summary>
/// 记录每一个玩家的数据信息
/// </summary>
namespace TelroNor
{
    /// <summary>
    /// lUin identifies the player; GetCreateGroupData compares each group's groupHostUin with it.
    /// </summary>
    public class UserData
    {
        //基本信息
        public long lUin;
        public string nickName = string.Empty;
        public byte gender;
        public byte age;      //用户年龄
        public int score;
        public int identity;  //用户身份
        public int winRate;   //胜率
        public int escRate;   //逃跑率
        public long money;    //金钱
        public int winGames;  //胜场数
        public int loseGames; //负场数
        public int equalGames;//平局数
        public string strGameData = string.Empty;//保存到http服务器的数据
        public long weekWin;     //周盈利
        public int weekWinRank;  //周盈利排行
        public long dayMaxWin;   //最大单手盈利
        public int dayMaxWinRank;//最大单手盈利排行
        public int showDown;	//摊牌局数
        public int vpip;		//入池率
        public long groupNum;
        public long maxGroupEv;
        public long maxHandEv;

        /// <summary>
        /// Starts as an empty instance and is replaced by the message's value in
        /// UpdateUserData(TUserGameInfo).
        /// </summary>
        public MiniGameHttpProto.AllinDataInfo allinData = new MiniGameHttpProto.AllinDataInfo();
        /// <summary>
        /// Set from lMoney, together with money, in UpdateUserData; also set by UpdateBallance and
        /// shifted by addBallance.
        /// </summary>
        public long lBallance = 0;			 /// 余额
        public long lDiamondBalance = 0;    // 钻石余额
        //牌局统计 
        public int totalHandCount = 0;  //玩牌总局数
        public int openCount = 0;       //preflop 加注
        public int cbetCount = 0;       //flop下注 ==> 持续下注
        public int callCount = 0;       //call 跟注
        public int threeBetCount = 0;   //加注 ==> 三次下注

        public string faceUrl = string.Empty;
        public List<MiniGameHttpProto.HandCardInfo> handCardsInfo = new List<HandCardInfo>();
        /// <summary>
        /// Stays null until a TUserGameInfo arrives with non-empty vecMsgGameData; a later message
        /// without that data leaves the previous value in place.
        /// </summary>
        public List<int> mBestCard;             // 最好的牌
        public string provice = string.Empty;
        public string city = string.Empty;
        public string mSignature = string.Empty;
        /// <summary>
        /// Taken directly from stInfoExt; the TPlayerInfoExt decoded from vecMsgGameData is used
        /// only for mBestCard.
        /// </summary>
        public MiniGameProtoTexas.TPlayerInfoExt infoExt { get; set; }

        private List<GroupData> _groupDatas;                    // 存储的亲友群列表
        public int maxCanCreateGroupCount;       // 最大创建亲友群数量
        public int totalBillNum;                  // 收益的手数
        public long singleBoardMaxProfit;        // 单手最大盈利

        /// <summary>
        /// Returns the live private list itself, which is null before any group is added.
        /// </summary>
        public List<GroupData> groupDatas
        { get { return _groupDatas; } }
        /// <summary>
        /// Sets only lUin; every other field keeps its default until an update call.
        /// </summary>
        public UserData( long uin )
        {
            this.lUin = uin;
        }

        /// <summary>
        /// Reads the id from userInfo.uid, then fills the remaining fields through the matching
        /// UpdateUserData overload.
        /// </summary>
        public UserData( MiniGameHttpProto.TUserGameInfo userInfo )
        {
            this.lUin = userInfo.uid.lUin;
            UpdateUserData( userInfo );
        }

        /// <summary>
        /// Copies the bill count into groupNum and the single-hand profit into maxHandEv;
        /// totalBillNum and singleBoardMaxProfit are set from TUserGameInfo instead.
        /// </summary>
        public void UpdateUserData( MiniGameClientProto.TMsgResponseCareerRecordHistoryBill tTMsgResponseCareerRecordHistoryBill )
        {
            this.groupNum = tTMsgResponseCareerRecordHistoryBill.iTotalBillNum;
            this.maxHandEv = tTMsgResponseCareerRecordHistoryBill.lSingleBoardMaxiProfit;
        }

        /// <summary>
        /// Updates only name, face, gender and location, leaving statistics and balances unchanged.
        /// </summary>
        public void UpdateUserData( MiniGameClientProto.TGroupMemberProfile tGroupMemberProfile )
        {
            this.nickName = tGroupMemberProfile.sNickName;
            this.faceUrl = tGroupMemberProfile.strFaceUrl;
            this.gender = (byte)tGroupMemberProfile.iSex;
            // Elements 0 and 1 are read as province and city, so the helper must return at least
            // two entries.
            string[] province_city = StringUtil.getProvinceAndCity( tGroupMemberProfile.sProvice, tGroupMemberProfile.sCity );
            provice = province_city[0];
            city = province_city[1];
        }

        /// <summary>
        /// Overwrites every mapped field on each call; handCardsInfo takes the message's list
        /// itself rather than a copy.
        /// </summary>
        public void UpdateUserData( MiniGameHttpProto.TUserGameInfo userInfo )
        {
            nickName = userInfo.strName;
            gender = (byte)userInfo.cGaneder;
            age = (byte)userInfo.cAge;
            score = userInfo.iScore;
            money = userInfo.lMoney;
            identity = userInfo.iIdentity;
            winRate = userInfo.nWinRate;
            escRate = userInfo.nEscRate;
            winGames = userInfo.iWinGames;
            loseGames = userInfo.iLossGames;
            equalGames = userInfo.iEqualGames;
            strGameData = userInfo.strGameData;
            weekWin = userInfo.lWeekWin;
            weekWinRank = userInfo.iWeekWinRank;
            dayMaxWin = userInfo.lDayMaxWin;
            dayMaxWinRank = userInfo.iDayMaxWinRank;
            showDown = userInfo.iShowdown;
            vpip = userInfo.iVpip;
            totalHandCount = userInfo.iTotalGames;
            openCount = userInfo.iPreFlopRaise;
            cbetCount = userInfo.iContinueBetting;
            threeBetCount = userInfo.iRaise;
            callCount = userInfo.iCall;
            allinData = userInfo.AllinData;
            this.faceUrl = userInfo.sFaceUrl;
            string[] province_city = StringUtil.getProvinceAndCity( userInfo.stUserProfile.sProvice, userInfo.stUserProfile.sCity );
            provice = province_city[0];
            city = province_city[1];
            mSignature = userInfo.stUserProfile.sSignature;
            this.handCardsInfo = userInfo.vecHandCardData;
            this.lBallance = userInfo.lMoney;
            this.lDiamondBalance = userInfo.lDiamondsNum;
            this.totalBillNum = userInfo.iTotalBillNum;
            this.singleBoardMaxProfit = userInfo.lSingleBoardMaxiProfit;
            this.infoExt = userInfo.stInfoExt;
            // Decodes the bytes with ProtoUtil.BytesToJceStruct into a fresh TPlayerInfoExt, only
            // to read vecBestPokers.
            if( userInfo.vecMsgGameData != null && userInfo.vecMsgGameData.Count > 0 )
            {
                MiniGameProtoTexas.TPlayerInfoExt tPlayerInfoExt = new MiniGameProtoTexas.TPlayerInfoExt();
                MiniGameClientProto.ProtoUtil.BytesToJceStruct( userInfo.vecMsgGameData.ToArray(), tPlayerInfoExt );
                mBestCard = new List<int>();
                mBestCard = tPlayerInfoExt.vecBestPokers;
            }
        }

        /// <summary>
        /// Adds the deltas to both balances, whereas UpdateBallance overwrites them.
        /// </summary>
        public void addBallance( long money , long diamon )
        {
            lBallance += money;
            lDiamondBalance += diamon;
        }

        public void UpdateBallance( MiniGameHttpProto.TGetUserGameBallanceResp ballanceInfo )
        {
            lBallance = ballanceInfo.lBallance;
            lDiamondBalance = ballanceInfo.lDiamondBalance;
        }

        /// <summary>
        /// Builds a new list of the groups this player hosts; the result is empty, never null, when
        /// nothing matches or no groups are loaded.
        /// </summary>
        public List<GroupData> GetCreateGroupData()
        {
            List<GroupData> groupdatas = new List<GroupData>();
            if( this._groupDatas != null )
            {
                for( int i = 0; i < this._groupDatas.Count; i++ )
                {
                    if( this._groupDatas[i].groupHostUin == this.lUin )
                    {
                        groupdatas.Add( this._groupDatas[i] );
                    }
                }
            }
            return groupdatas;
        }

        /// <summary>
        /// Linear search by groupId; returns null when the id is absent or the list was never
        /// created.
        /// </summary>
        public GroupData GetGroupData( int groupId )
        {
            if( this._groupDatas != null )
            {
                for( int i = 0; i < this._groupDatas.Count; i++ )
                {
                    if( this._groupDatas[i].groupId == groupId )
                    {
                        return this._groupDatas[i];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Creates the list on first use and skips a group whose groupId is already present,
        /// keeping the existing entry.
        /// </summary>
        public void AddGroupData( GroupData groupData )
        {
            if( this._groupDatas == null )
            {
                this._groupDatas = new List<GroupData>();
            }
            for( int i = 0; i < _groupDatas.Count; i++ )
            {
                if( _groupDatas[i].groupId == groupData.groupId )
                {
                    return;
                }
            }
            this._groupDatas.Add( groupData );
        }

        /// <summary>
        /// Updates an existing entry with the same id in place. Otherwise it fetches a GroupData
        /// from GroupModel, fills it from the profile and stores it.
        /// </summary>
        public void AddGroupData( TGroupProfile groupProfile )
        {
            if( this._groupDatas == null )
            {
                this._groupDatas = new List<GroupData>();
            }
            //更新原数据
            for( int i = 0; i < _groupDatas.Count; i++ )
            {
                if( _groupDatas[i].groupId == groupProfile.iGroupID )
                {
                    _groupDatas[i].Update( groupProfile );
                    _groupDatas[i].UpdateFinish();
                    return;
                }
            }
            //添加新的
            GroupData newGroupData = GroupModel.Instance.GetGroupData( groupProfile.iGroupID, true );
            newGroupData.Update( groupProfile );
            newGroupData.UpdateFinish();
            // No match was found above, so this overload appends the new entry.
            AddGroupData( newGroupData );
        }

        public void UpdateGroupDatas( List<TGroupProfile> groupProfiles )
        {
            if( this._groupDatas != null )
            {
                // Clearing the old list also empties it for anyone still holding it through
                // groupDatas; its entries are not Destory'd, unlike in DelGroupData.
                this._groupDatas.Clear();
            }
            this._groupDatas = new List<GroupData>();
            for( int i = 0; i < groupProfiles.Count; i++ )
            {
                GroupData newGroupData = GroupModel.Instance.GetGroupData( groupProfiles[i].iGroupID, true );
                newGroupData.Update( groupProfiles[i] );
                newGroupData.UpdateFinish();
                this._groupDatas.Add( newGroupData );
            }
        }

        /// <summary>
        /// Calls Destory on the first entry with the given id and then removes it. It stops after
        /// one match and does nothing when there is no match or no list.
        /// </summary>
        public void DelGroupData( int groupId )
        {
            if( this._groupDatas != null )
            {
                for( int i = 0; i < this._groupDatas.Count; i++ )
                {
                    if( this._groupDatas[i].groupId == groupId )
                    {
                        this._groupDatas[i].Destory();
                        this._groupDatas.RemoveAt( i );
                        break;
                    }
                }
            }
        }
    }
}
