// Stand-in for the AmplifyColor camera colour-grading component: keeps the lookup texture it is given; it grades nothing.
using UnityEngine;

public class AmplifyColorComp : MonoBehaviour
{
    public Texture LutTexture;
}
