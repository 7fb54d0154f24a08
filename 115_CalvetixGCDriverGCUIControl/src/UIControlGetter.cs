using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Calvetix.GCGenericUI;

namespace Calvetix.GCDriver.GCUIControl
{
    /// <summary>
    /// 画面上のコントロールを探す
    /// </summary>
    public class UIControlGetter
    {
        /// <summary>
        /// The data controls anywhere below top, parents before their children.
        /// </summary>
        public List<IIDDataUIDesigner> GetAllIIDDataUIControls(Control top)
        {
            return FindAllControls<IIDDataUIDesigner>(top.Controls);
        }

        /// <summary>
        /// The controls of the collection itself that are of type T, without looking inside them.
        /// </summary>
        public List<T> FindControls<T>(Control.ControlCollection controls) where T : class
        {
            return controls.Cast<Control>().OfType<T>().ToList();
        }

        /// <summary>
        /// The controls of type T in the collection and, at any depth, inside its controls.
        /// </summary>
        public List<T> FindAllControls<T>(Control.ControlCollection controls) where T : class
        {
            var result = new List<T>();
            foreach (Control one in controls)
            {
                T found = one as T;
                if (found != null)
                {
                    result.Add(found);
                }
                result.AddRange(FindAllControls<T>(one.Controls));
            }
            return result;
        }
    }
}
