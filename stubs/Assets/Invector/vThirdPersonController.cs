// Stand-in for the Invector third-person template's vThirdPersonController. Its caller
// (DragonGrounded) only switches it on, so the stand-in is the component alone.
using UnityEngine;

namespace Invector.CharacterController
{
    public class vThirdPersonController : MonoBehaviour
    {
    }
}
