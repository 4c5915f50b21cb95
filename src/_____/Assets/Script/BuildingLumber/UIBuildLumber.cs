/*
 * Collect button over one hired robot's model. Init stores the robot id, the model, and the wood
 * reward from LumberDataManager.GetProduce at the robot's level. Clicking the icon sends the
 * collect request and listens for the reply. On success the robot is removed from the data list, a
 * shared particle plays at the model and a "+wood" label tweens out. When the color tween finishes
 * it destroys this widget, and OnDestroy then destroys the model.
 */
using UnityEngine;

public class UIBuildLumber : MonoBehaviour
{
    public int lumberId;
    public int awardWood = 0;

    GameObject m_Lumber;

    GameObject go_Icon;
    GameObject go_Sprites;

    /// <summary>
    /// Static, so every widget shares one particle object; it is created on the first collect and
    /// moved to each robot after that.
    /// </summary>
    static GameObject sMoodParticle;

    Renderer[] modelRenders;
    UILabel lb_count;
    TweenColor tc_color;
    TweenPosition tp_pos;
    
    void Start()
    {
        go_Sprites = transform.FindChild("Sprites").gameObject;
        go_Icon = transform.FindChild("Sprites/Icon").gameObject;
        UIEventListener listener = UIEventListener.Get(go_Icon);
        listener.onClick = OnClickIcon;

        GameObject countLabel = transform.FindChild("Count").gameObject;
        lb_count = countLabel.GetComponent<UILabel>();
        tc_color = countLabel.GetComponent<TweenColor>();
        tp_pos = countLabel.GetComponent<TweenPosition>();

        lb_count.text = string.Empty;

        // The label's color tween drives teardown: when it finishes it calls OnFinshed by name,
        // which destroys this widget.
        tc_color.onFinished.Add(new EventDelegate(this, "OnFinshed"));
    }

    public void Init(int id, int level,GameObject gobj)
    {
        lumberId = id;
        awardWood = LumberDataManager.Instance().GetProduce(level);
        m_Lumber = gobj;
        modelRenders = gobj.GetComponentsInChildren<Renderer>();
    }

    void OnFinshed()
    {
        Destroy(gameObject);
    }

    void OnClickIcon(GameObject go)
    {
        // Registered on each click and removed only after a successful reply; a failed reply
        // leaves it registered.
        MessageHandle.instance().RegisterMessage((int)ProtoIndexes.C_LUMBER_AWARD_RESP, OnMessage141);
        MessageSendManager.Instance().SendProto141(lumberId);
    }

    void OnMessage141(MessageObject Obj)
    {
        lumber.C0141_LumberAwardRespMessage message = (lumber.C0141_LumberAwardRespMessage)Obj.Obj;
        if (message.result == 1)
        {
            LumberDataManager.Instance().DeleteRobot(lumberId);
            if (sMoodParticle == null)
            {
                sMoodParticle = Instantiate(Resources.Load("Effect/skill/mucaishouji/mucaishouqu")) as GameObject;
            }
            sMoodParticle.transform.position = m_Lumber.transform.position + new Vector3(0f,1.65f,0f);
            sMoodParticle.transform.eulerAngles = new Vector3(-90f,0f,0f);
            // Turning the particle off and on again restarts it at the new position, 1.65 units
            // above the model's origin.
            sMoodParticle.SetActive(false);
            sMoodParticle.SetActive(true);

            lb_count.text = "+" + awardWood;
            go_Sprites.SetActive(false);
            tc_color.enabled = true;
            tp_pos.enabled = true;

            MessageHandle.instance().UnRegisterMessage((int)ProtoIndexes.C_LUMBER_AWARD_RESP, OnMessage141);
        }
        else
        {
            UIManager.Instance().ShowErrorUI(message.info);
        }
    }

    void OnDestroy()
    {
        if (m_Lumber != null)
        {
            Destroy(m_Lumber);
        }
    }
}
