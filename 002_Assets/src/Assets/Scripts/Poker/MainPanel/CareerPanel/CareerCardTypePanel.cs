/*
 * Builds the hand-type record list for recordGrid by walking a fixed order of 19 hand-type ids.
 * For each id it takes the user's matching record, or an empty one that carries only the type, so
 * the grid always gets 19 rows in that order.
 */
using System.Collections.Generic;
using IxlaRio;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using MiniGameHttpProto;

namespace TelroNor {
    public class CareerCardTypePanel : BaseUI {
	    public BaseGrid recordGrid;
	    protected override void InitUI() {
		    base.InitUI();
	    }

	    protected override void UpdateView() {
		    base.UpdateView();
		    int[] sortIds = {0, 1, 2, 3, 4, 5, 10, 9, 7, 8, 11, 12, 13, 14, 15, 16, 17, 18, 19};
		    List<HandCardInfo> handCardInfos = new List<HandCardInfo>(19);
		    for(int i = 0; i <= 18; i++) {
			    HandCardInfo handCardInfo = GetUserHandCardInfo(sortIds[i]);
			    if(handCardInfo != null) {
				    handCardInfos.Add(handCardInfo);
			    }
			    else {
				    handCardInfo = new HandCardInfo();
				    handCardInfo.iHandCardType = sortIds[i];
				    handCardInfos.Add(handCardInfo);
			    }
		    }
		    recordGrid.source = handCardInfos.ToArray();
		    
		    
		    
	    }

	    /// <summary>
	    /// Linear search that returns the first record of the given type, or null when there is no
	    /// user data or no record matches.
	    /// </summary>
	    private HandCardInfo GetUserHandCardInfo(int handCardType) {
		    UserData userData = UserModel.instance.GetMyUserData();
		    if(userData != null) {
			    for(int i = 0; i < userData.handCardsInfo.Count; i++) {
				    if(userData.handCardsInfo[i].iHandCardType == handCardType) {
					    return userData.handCardsInfo[i];
				    }
			    }
		    }
		    return null;
	    }

    }
}
