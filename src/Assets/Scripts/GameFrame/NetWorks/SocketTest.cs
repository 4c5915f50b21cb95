/*
 * Opens a type-0 socket connection to a fixed server on click.
 */
using UnityEngine;

public class SocketTest : MonoBehaviour
{
	void OnClick(){
        NetManger.sNetManger.ConnectSocket("http://192.168.0.22:10701/", 0);
    }
}
