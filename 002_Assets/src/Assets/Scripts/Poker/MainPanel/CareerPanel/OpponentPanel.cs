/*
 * Head-to-head opponent list with record-type toggles and a sort-direction button, keeping replies
 * in six cache slots keyed by record type and sort type. On a cache hit UpdateView fills the grid;
 * on a miss it sets isReqing and asks the career model. The OnCareerRecordHeadToHead handler
 * stores a successful reply and redraws, and while isReqing is set, toggle and sort clicks are
 * ignored.
 */
using System.Collections.Generic;
using IxlaRio;
using UnityEngine;
using UnityEngine.UI;
using MiniGameClientProto;

namespace TelroNor {
    public class OpponentPanel : BaseScene {
	    public Toggle[] toggles;
	    public Text[] toggleTexts;
	    public Text[] highToggleTexts;
	    public BaseGrid opponetGrid;
	    public Button sortButton;
        public Text sortText;
        public Image sortImage;
	    
	    private int sortType;

	    /// <summary>
	    /// The slot index is recordType + 3 * sortType, so record types 0 to 2 and sort types 0 and
	    /// 1 fill the six slots; e.g. type 2 with sort 1 uses slot 5.
	    /// </summary>
	    private TMsgResponseHeadToHeadCareerRecord[] headToHeadRecords = new TMsgResponseHeadToHeadCareerRecord[6];
        
        
	    private bool isReqing;
	    protected override void InitUI() {
		    base.InitUI();
		    InitButtonEvent();
	    }

	    protected void InitButtonEvent() {
		    for(int i = 0; i < toggles.Length; i++) {
			    toggles[i].onValueChanged.AddListener(delegate(bool isCheck) {
				    if(isReqing) {
					    return;
				    }
				    InvalidView();
			    });
		    }

		    sortButton.onClick.AddListener(delegate {
			    if (isReqing) return;

			    // Flips sortType between 1 and 0, mirrors the arrow image vertically for 0 and
			    // sets the label. UpdateView then looks up or requests the new combination.
			    if (sortType == 1)
			    {
				    sortType = 0;
				    sortImage.GetComponent<RectTransform>().localScale = new Vector3(1, -1f,1f);
                    sortText.text = "降序";
                }
			    else
			    {
				    sortType = 1;
				    sortImage.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f,1f);
                    sortText.text = "升序";
				}

			    InvalidView();
            });
	    }

	    
	    protected override void InitEvent(Dictionary<ModelEvent, EventHandler> dic) {
		    base.InitEvent(dic);
		    dic.Add(ModelEvent.OnCareerRecordHeadToHead, HeadToHeadHandle);
	    }

	    protected void HeadToHeadHandle(object param1, object param2) {
		    TMsgResponseHeadToHeadCareerRecord rsp = (TMsgResponseHeadToHeadCareerRecord)param1;
		    TMsgRequestHeadToHeadCareerRecord req = (TMsgRequestHeadToHeadCareerRecord) param2;
            // The flag is cleared whatever the result, so a failed reply also unblocks the
            // controls; only nResult 0 is cached.
            isReqing = false;
		    if(rsp.nResult == 0) {
			    headToHeadRecords[req.iRecordType + 3 * req.iSortType] = rsp;
			    InvalidView();
		    }
	    }

	    protected override void UpdateView()
	    {
		    base.UpdateView();
		    int recordType = 0;
		    // If several toggles are on, the last one wins; with none on, record type 0 is used.
		    for(int i = 0; i < toggles.Length; i++) {
			    if(toggles[i].isOn) {
				    recordType = i;
				    toggleTexts[i].gameObject.SetActive(true);
				    highToggleTexts[i].gameObject.SetActive(false);
			    }
			    else {
				    toggleTexts[i].gameObject.SetActive(false);
				    highToggleTexts[i].gameObject.SetActive(true);
			    }
		    }

		    
		    TMsgResponseHeadToHeadCareerRecord headToHead = GetHeadToHead(recordType, sortType);
		    if(headToHead == null) {
			    isReqing = true;
			    CareerModel.instance.RequestHeadToHead(recordType, sortType, 0, 500);
			    // Reads whatever the model already holds for this combination, so the grid can be
			    // filled before the new reply arrives.
			    headToHead = CareerModel.instance.GetHeadToHeadRsp(recordType, sortType); //这个里面有 recordType和sortType
			    if(headToHead != null) {
                    //赋值
				    
                    opponetGrid.source = headToHead.vecCareerRecord.ToArray();
			    }
		    }
		    else {
			    opponetGrid.source = headToHead.vecCareerRecord.ToArray();
		    }
	    }

	    protected TMsgResponseHeadToHeadCareerRecord GetHeadToHead(int recordType, int sortType)
	    {
		    return headToHeadRecords[recordType + 3* sortType];
	    }


	    protected override void OnDestroy()
	    {
		    base.OnDestroy();
		    for (int i = 0; i < headToHeadRecords.Length; i++)
		    {
			    headToHeadRecords[i] = null;
		    }

		    headToHeadRecords = null;
	    }
    }
}
