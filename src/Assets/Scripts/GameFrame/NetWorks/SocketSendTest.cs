/*
 * Sends the proto005 message with the current session ID on click.
 */
using UnityEngine;

public class SocketSendTest : MonoBehaviour
{
    void OnClick() {
        MessageSendManager.Instance().SendProto005(NetManger.Instance().SessionID);
    }
}
