/*
 * Declares a direction enum, a name callback delegate, an empty canvas class and an internal
 * customer record handler interface.
 */
using System.Windows.Forms;

namespace @byte
{
    public enum Direction { Up, Down, Even }

    public delegate void NameHandler(string name);

    public class ShapeCanvas { }

    internal interface ICustomerHandler
    {
        void Handle(global::@bool.CustomerRecord record);
    }
}
