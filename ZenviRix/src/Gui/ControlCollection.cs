/*
 * Plain list of controls that a panel holds as its children.
 */
using System.Collections.Generic;

namespace ZenviRix.Gui
{
    public class ControlCollection : List<Control>
    {
    }
}
