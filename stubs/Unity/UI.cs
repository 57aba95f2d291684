// Stand-in for UnityEngine.UI's Dropdown: only the index of the chosen entry, which the host sets
// as the user's pick would.
namespace UnityEngine.UI
{
    public class Dropdown : MonoBehaviour
    {
        public int value { get; set; }
    }
}
