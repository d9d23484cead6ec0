/*
 * An empty MetroForm subclass with no controls or behaviour of its own.
 */
using MetroFramework.Forms;

namespace PES_2017_Player_Editor
{
    public class Form5 : MetroForm
    {
    }
}
