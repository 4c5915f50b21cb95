/*
 * Edits the enemy side of the current step. Three combo buttons pick a model, an animation and a
 * hurt-creation type, a toolbar creates, saves or deletes effect items, and a row of numbered
 * buttons selects an item for SingleEffectWindow. Picks arrive through SetComboBox, the callback
 * handed to Main's shared combo box. Choosing a model runs SelectRole, which either loads it from
 * Resources and attaches it here or hands the path to ResLoad; LoadOver performs the same attach
 * steps for a model passed in from outside. Init must run before OnGUI, because the controls it
 * builds are drawn every frame.
 */
using UnityEngine;
using System.Collections.Generic;

public class EnemyEffectWindow : EffectWindow 
{
    /// <summary>
    /// Set in Awake, so other windows reach the most recently awakened instance.
    /// </summary>
    public static EnemyEffectWindow _sEnemyEffectWindow;
    public RoleControll mRoleControll;
    /// <summary>
    /// Label text mapped to its rectangle, filled once in InitGUILable and drawn every frame.
    /// </summary>
    public Dictionary<string,Rect> mLableList;
    /// <summary>
    /// Combos are added in mType order (0 model, 1 action, 2 hurt type), so SetAnim and
    /// SetEnemyEffectWindow can index this list by position.
    /// </summary>
    public List<Combo> mCombox;
    public Rect mToolsRect;
    /// <summary>
    /// Toolbar labels; index 0 creates, 1 saves and 2 deletes, as handled in WindowInner.
    /// </summary>
    public string[] mToolsName = new string[]{"创建","保存","删除"};
    /// <summary>
    /// -1 means no toolbar button is active; WindowInner resets it after acting, so each click
    /// fires once.
    /// </summary>
    public int mButtonSelect;

    public Rect mLoopActionRect ;
    /// <summary>
    /// Passed to mActor.SetAnim as the loop flag; toggling it takes effect only at the next SetAnim
    /// call.
    /// </summary>
    public bool mActionLoop = false;

    public ActorControler mActor;

    /// <summary>
    /// Current picks: the model as its dictionary key, the action and hurt type as dictionary
    /// values.
    /// </summary>
    public string mMessage_Role = string.Empty;
    public string mMessage_Action = string.Empty;
    public string mMessage_EffectHurtType = string.Empty;
    /// <summary>
    /// Items shown as numbered buttons; create and delete update this list together with the
    /// current step's mEnemyEffect.list.
    /// </summary>
    public List<EffectItem> mListItem;
    /// <summary>
    /// Item the save and delete buttons act on; null until one is created or clicked.
    /// </summary>
    public EffectItem mCurItem = null;
    /// <summary>
    /// Layout of the item button row, computed in InitGUILable.
    /// </summary>
    int mListStartX;
    int mListStartY;
    int mListW;
    int mListH;

    public GameObject mCurRole;
    public EnemyEffectWindow() { }

    /// <summary>
    /// Writes the chosen hurt type into the current step, then, if an item is selected, has
    /// SingleEffectWindow save it. With no current step nothing is written.
    /// </summary>
    public void SaveEnemyEffectMessage()
    {        
        if(StepWindow._sStepWindow.mCurStepMessage == null)
        {
            return;
        }

        // The hurt type is written even when no item is selected.
        StepWindow._sStepWindow.mCurStepMessage.createType = Tools.GetEffectHurtType(mMessage_EffectHurtType);
        if(mCurItem == null)
        {
            return ;
        }

        SingleEffectWindow.sSingleEffectWindow.Save(mCurItem);
    }

    void Awake()
    {
        _sEnemyEffectWindow = this;
    }

    /// <summary>
    /// Binds a new actor controller to the Actor on the role at index 10. The layout fields are
    /// then set. mRect must be assigned before InitGUILable, since every control position derives
    /// from its width and corner.
    /// </summary>
    public void Init(int windowid, Rect pos,string name)
    {
        mListItem = new List<EffectItem>();
        mActor = new ActorControler();
        mActor.SetActor(Main._sMain.GetRoleByIndex(10).GetComponent<Actor>());
        mRect = pos;
        mWindowID = windowid;
        mWindowName = name;
        mMaximum = true;
        mButtonSelect = -1;

        InitGUILable();
    }

    /// <summary>
    /// Lays out two columns: labels 60 wide at x=4, each followed by its combo button, with the
    /// right column starting at half the window width. For a 400-wide window, middleX is 200 and
    /// each combo is 200-60-4 = 136 wide. The right label is therefore at x=204 and its combo at
    /// 264.
    /// </summary>
    void InitGUILable()
    {
        mCombox = new List<Combo>();
        mLableList = new Dictionary<string, Rect>();

        int lableH = 20;
        int  lableW = 60;
        int  startY = 20;
        int  gapx = 4;
        int  middleX = (int)(mRect.width/2);
        int  gapY = 20;
        int weight = (int)(mRect.width/2) - 60 - gapx;
        int height = 20;
        Rect pos = new Rect(gapx,startY,lableW,lableH);
        Combo c1 = new Combo();
        c1.mButtonRect = new Rect(gapx + lableW,startY,weight,height);
        c1.mSelectName = string.Empty;
        c1.mDictionary = Tools.GetFilesFormPath(Tools.FileType.Type_Actor);
        c1.mType = 0;
        c1.mAction = SetComboBox;
        // Unlike the button, the drop-down rectangle is offset by mRect's corner, placing it just
        // below the button in the coordinates outside this window.
        c1.mComboBoxRect = new Rect(mRect.xMin+gapx+lableW,mRect.yMin + startY + lableH,150,150);
        mCombox.Add(c1);
        mLableList.Add("人物模型",pos);

        pos = new Rect(gapx, startY + gapY, lableW, lableH);
        
        c1 = new Combo();
        c1.mButtonRect = new Rect(gapx + lableW, startY+gapY, weight, height);
        c1.mSelectName = string.Empty;
        c1.mDictionary = null;
        c1.mType = 1;
        c1.mDictionary = Tools.GetRoleAnimAll();
        c1.mAction = SetComboBox;
        c1.mComboBoxRect = new Rect(mRect.xMin+gapx+lableW,mRect.yMin + startY + gapY + lableH,150,150);
        mCombox.Add(c1);
        mLableList.Add("动作",pos);
        
        pos = new Rect(gapx + middleX, startY, lableW, lableH);
        c1 = new Combo();
        c1.mButtonRect = new Rect(gapx + lableW + middleX, startY , weight, height);
        c1.mSelectName = string.Empty;
        c1.mDictionary = null;
        c1.mType = 2;
        c1.mDictionary = Tools.GetEffectHurtTypeAll();
        c1.mAction = SetComboBox;
        
        // This drop-down is 70 high, against 150 for the other two.
        c1.mComboBoxRect = new Rect(mRect.xMin+gapx+lableW + middleX,mRect.yMin + startY + lableH,150,70);
        mCombox.Add(c1);
        mLableList.Add("伤害产生",pos);

        // The loop toggle sits in the right column on the action row.
        mLoopActionRect = new Rect(gapx + middleX, startY + gapY , 60 , 20);

        // The toolbar takes the third row, y=60 with the values above.
        mToolsRect = new Rect(gapx,startY+gapY*2,mRect.width,20);

        mListStartX = gapx;
        mListStartY = startY+gapY*3;
        // Item buttons are a fifth of the inner width and are placed left to right in one row at
        // y=80. For width 400 each is (400-8)/5 = 78 wide, so five fill the row.
        mListW = (int)((mRect.width-gapx*2)/5.0f);
        mListH = height;
    }

    /// <summary>
    /// Attaches a model loaded elsewhere under the role at index 10 and names it "enemy" at zero
    /// local offset and rotation. It applies Tools.GetShader to every material of the first skinned
    /// mesh and adds a RoleControll tied to the shared actor. A null object is ignored.
    /// </summary>
    public void LoadOver(GameObject obj)
    {
        
        if(obj != null)
        {
            GameObject enemy = Main._sMain.GetRoleByIndex(10);
            RoleControll rc = enemy.GetComponentInChildren<RoleControll>();
            if(rc != null)
            {
                // The object holding the previous RoleControll is passed to
                // Tools.DestoryChildObject before the new model is parented.
                Tools.DestoryChildObject(rc.gameObject);
            }

            obj.transform.parent = enemy.transform;
            obj.name = "enemy";
            obj.transform.localPosition = Vector3.zero;
            obj.transform.localEulerAngles = Vector3.zero;
            SkinnedMeshRenderer render = obj.GetComponentInChildren<SkinnedMeshRenderer>();
            foreach(Material m in render.materials)
            {
                m.shader = Tools.GetShader();
            }
            mRoleControll = obj.AddComponent<RoleControll>();
                        
            mRoleControll.mType = RoleType.ENEMY;
            mRoleControll.mActor = mActor;
            // Here SetAnim reaches RoleControll only if the stored action path matches an entry in
            // the action dictionary.
            SetAnim();

            mCurRole = obj;

            // With an action already chosen, the actor is reset with InitMode on the new object
            // and the animation is played again, so the new model resumes it.
            if(!mMessage_Action.Equals(string.Empty))
            {
                mActor.GetActor().InitMode(obj.gameObject,false,1);
                SetAnim();
                
            }
        }
    }

    /// <summary>
    /// Picks a loading route from a slash-separated path. With at least one slash, if an asset
    /// bundle named after the last segment exists under StreamingAssets, the path goes to ResLoad;
    /// otherwise it is loaded from Resources and attached here. A path with no slash goes straight
    /// to ResLoad. For "Actors/e1" the file checked is streamingAssetsPath + "/e1.assetbundle".
    /// </summary>
    public void SelectRole(string path)
    {
        string[] endType = path.Split(new char[]{'/'});
        if(endType != null && endType.Length > 1)
        {
            string localpath = Application.streamingAssetsPath + "/"+endType[endType.Length-1]+".assetbundle";	
            if(Tools.CheckFileExists(localpath))
            {
                ResLoad._sResLoad.LoadRes(ResLoad.ResType.Actor_Enemy_Res,path);
            }
            else
            {
                Object am = Resources.Load(path);
                
                // If Resources has nothing at the path, nothing changes and the old model stays.
                if(am != null)
                {
                    GameObject obj = Object.Instantiate(Resources.Load(path)) as GameObject;
                    
                    GameObject enemy = Main._sMain.GetRoleByIndex(10);
                    
                    RoleControll rc = enemy.GetComponentInChildren<RoleControll>();

                    // When no RoleControll is found under the enemy root, the model recorded in
                    // mCurRole is passed to Tools.DestoryChildObject instead.
                    if(rc != null)
                    {
                        Tools.DestoryChildObject(rc.gameObject);
                    }
                    else if(mCurRole != null)
                    {
                        Tools.DestoryChildObject(mCurRole.gameObject);
                    }

                    obj.transform.parent = enemy.transform;
                    obj.name = "enemy";
                    obj.transform.localPosition = Vector3.zero;
                    obj.transform.localEulerAngles = Vector3.zero;
                    
                    SkinnedMeshRenderer render = obj.GetComponentInChildren<SkinnedMeshRenderer>();

                    foreach(Material m in render.materials)
                    {
                        m.shader = Tools.GetShader();
                    }
                    mRoleControll = obj.AddComponent<RoleControll>();
                    
                    mRoleControll.mType = RoleType.ENEMY;
                    mRoleControll.mActor = mActor;
                    SetAnim();
                    mCurRole = obj;
                    if(!mMessage_Action.Equals(string.Empty))
                    {
                        mActor.GetActor().InitMode(obj.gameObject,false,1);
                        SetAnim();//播放动作
                    }
                }    
            }
            
        }
        else
        {
            ResLoad._sResLoad.LoadRes(ResLoad.ResType.Actor_Enemy_Res,path);
            return;
        }        
        
    }

    float mActorTime =0 ;
    /// <summary>
    /// Finds the combo whose mType equals type and records the picked name and path. It then hides
    /// the shared combo box and acts by type: 0 loads the model, 1 stores the action path and plays
    /// it, 2 stores the hurt-type value. A type with no combo does nothing.
    /// </summary>
    public void SetComboBox(string selectName,string path,int type)
    {
        foreach(Combo item in mCombox)
        {
            if(item.mType == type)
            {
                item.mSelectName = selectName;
                item.mSelectPath = path;              
                Main._sMain.m_ComboxBox.mIsDraw = false;
                switch(type)
                {
                case 0:
                    mMessage_Role = item.mSelectName;
                    SelectRole(path);
                    break;
                case 1:
                    mMessage_Action = item.mSelectPath;                    
                    SetAnim();//播放动作
                    break;                    
                case 2:
                    mMessage_EffectHurtType = item.mSelectPath;
                    break;
                }
            }
        }

    }

    /// <summary>
    /// Searches the action dictionary's values for mMessage_Action and plays the first match on the
    /// actor with the current loop flag. When a model is attached, it also plays the matching key
    /// on RoleControll and stores that animation's total time. With no match nothing plays.
    /// </summary>
    public void SetAnim()
    {
        // mCombox[1] is the action combo; its values go to the actor and its keys to RoleControll.
        Dictionary<string,string> actionList =  mCombox[1].mDictionary;
        foreach(KeyValuePair<string,string> item in actionList)
        {
            if(item.Value.Equals(mMessage_Action))
            {
                mActor.SetAnim(item.Value,mActionLoop,false,1);
                if(mRoleControll != null)
                {
                    mRoleControll.SetAnim(item.Key);
                    mActorTime = mRoleControll.GetAnimTotalTime(item.Key);
                }
                break;
            }
        }
    }
    void OnGUI()
    {		
        GUI.Window(mWindowID,mRect,WindowInner,mWindowName);
    }
    
    /// <summary>
    /// Draws, in order, the minimise and loop toggles, the labels, the combo buttons, the toolbar
    /// and the item row.
    /// </summary>
    public void WindowInner(int windowID)
    {
        bool old = mMaximum;
        old = GUI.Toggle(ToggleClose,mMaximum,"Mini");
        if(old != mMaximum)
        {
            mMaximum = old;
        }

        bool v = mActionLoop;
        v = GUI.Toggle(mLoopActionRect,mActionLoop,"循环");
        if(v != mActionLoop)
        {
            mActionLoop = v;
        }

        foreach(KeyValuePair<string,Rect> lable in mLableList)
        {
            GUI.Label(lable.Value,lable.Key);
        }

        foreach(Combo item in mCombox)
        {
            if(GUI.Button(item.mButtonRect,item.mSelectName))
            {

                // Opens the shared combo box with this combo's type, rectangle, list and callback;
                // the pick returns later through SetComboBox.
                Main._sMain.GetComboBox().Init(item.mType,item.mComboBoxRect,item.mDictionary,item.mAction);
            }
        }

    
        mButtonSelect = GUI.Toolbar(mToolsRect,mButtonSelect,mToolsName);
        // Without a current step the toolbar click is dropped, since every action below writes to
        // that step.
        if(StepWindow._sStepWindow.mCurStepMessage == null)
            mButtonSelect = -1;
        if(mButtonSelect != -1)
        {
            switch(mButtonSelect)
            {
            case 0:
                //创建一个新的效果需要执行的所有特效的列表
                SingleEffectWindow.sSingleEffectWindow.ClearWindow();
                // The new empty item goes into both the window list and the step's list and
                // becomes the current item.
                EffectItem newItem = new EffectItem();
                mListItem.Add(newItem);
                mCurItem = newItem;//创建新的项
                mButtonSelect = -1;
                StepWindow._sStepWindow.mCurStepMessage.mEnemyEffect.list.Add(newItem);
                break;
            case 1:
                // Saving copies the model name and action into the step, then the hurt type and
                // current item through SaveEnemyEffectMessage, then calls Main.Save.
                StepWindow._sStepWindow.mCurStepMessage.mEnemyEffect.roleName = mMessage_Role;
                StepWindow._sStepWindow.mCurStepMessage.mEnemyEffect.action = mMessage_Action;
                SaveEnemyEffectMessage();
                Main._sMain.Save();
                mButtonSelect = -1;
                break;
            case 2:
                // Delete takes the current item out of both lists and leaves no item selected.
                mListItem.Remove(mCurItem);
                StepWindow._sStepWindow.mCurStepMessage.mEnemyEffect.list.Remove(mCurItem);
                mCurItem = null;
                mButtonSelect = -1;
                SingleEffectWindow.sSingleEffectWindow.ClearWindow();//清除创建窗口               
                break;
            }
            
        }

        for(int i = 0;i<mListItem.Count;i++)
        {
            // Each item gets a button labelled with its 1-based position, so i=0 shows "1". A
            // click clears RoleEffectWindow's current item, makes this item current and loads it
            // into SingleEffectWindow with mCreateHurt set.
            if(GUI.Button(new Rect(mListStartX + i*mListW,mListStartY,mListW,mListH),(i+1)+string.Empty))
            {
                RoleEffectWindow._sRoleEffectWindow.mCurItem = null;
                mCurItem = mListItem[i];
                SingleEffectWindow.sSingleEffectWindow.SetRoleEffectWindow(mListItem[i]);//设置参数
                SingleEffectWindow.sSingleEffectWindow.mCreateHurt = true;
            }
        }
    }

    /// <summary>
    /// Blanks the text and path of every combo; the mMessage_ fields, the item list and the loaded
    /// model are kept.
    /// </summary>
    public void ClearWindow()
    {
        foreach(Combo item in mCombox)
        {
            item.mSelectName = string.Empty;
            item.mSelectPath = string.Empty;
        }
    }

    /// <summary>
    /// Fills the window from a saved Effect. It selects and loads the model whose key equals
    /// roleName, selects the action whose value equals action, and selects the hurt type whose
    /// converted value equals the current step's createType. It then replaces mListItem with the
    /// saved items. A field without a match keeps its previous combo text. StepWindow must have a
    /// current step.
    /// </summary>
    public void SetEnemyEffectWindow(Effect selfrole)
    {
        string path = string.Empty;
        mListItem.Clear();
        Dictionary<string,string> m_ActorRole = mCombox[0].mDictionary;
        foreach(KeyValuePair<string,string> kv in m_ActorRole)
        {
            if(kv.Key.Equals(selfrole.roleName))
            {
                mCombox[0].mSelectName = selfrole.roleName;
                path = kv.Value;
                mCombox[0].mSelectPath = path;
                mMessage_Role = selfrole.roleName;
                SelectRole(path);                      
                break;
            }
        }
        
        Dictionary<string,string> m_ActionRole = mCombox[1].mDictionary;
        foreach(KeyValuePair<string,string> kv1 in m_ActionRole)
        {
            if(kv1.Value.Equals(selfrole.action))
            {
                mCombox[1].mSelectName = kv1.Key;
                mCombox[1].mSelectPath = kv1.Value;
                mMessage_Action = selfrole.action;
                // Playback here needs a RoleControll from this or an earlier load; it passes true
                // as the loop flag where SetAnim passes mActionLoop.
                if(mRoleControll != null)
                {
                    mActor.GetActor().InitMode(mRoleControll.gameObject,false,1);//初始化角色倍率为1
                    mActor.SetAnim(kv1.Value,true);//播放动作
                }
                break;
            }
        }
        
        Dictionary<string,string> m_createTypeList = mCombox[2].mDictionary;
        foreach(KeyValuePair<string,string> item in m_createTypeList)
        {
            if(Tools.GetEffectHurtType(item.Value) == StepWindow._sStepWindow.mCurStepMessage.createType)
            {
                mCombox[2].mSelectName = item.Key;
                mCombox[2].mSelectPath = item.Value;
                mMessage_EffectHurtType = item.Value;
                break;
            }
        }

        // Items are copied one by one, so mListItem is a separate list holding the same item
        // objects as selfrole.list.
        if(selfrole.list != null && selfrole.list.Count > 0)
        {
            for(int i = 0;i< selfrole.list.Count;i++)
            {
                mListItem.Add(selfrole.list[i]);
            }
        }
    }
}
