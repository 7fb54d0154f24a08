/*
 * Builds a fixed-size dialog that lists valve positions taken from a view-model tree. For each ID
 * in VALVE_IDS, it looks up the view model under the root and adds a row: a name label and a
 * position label bound to the view model's Value. Rows are stacked 25 pixels apart, and a close
 * button goes under the last row.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCGenericUI;
using Calvetix.GCUCDriverUI;
using Infragistics.Win.Misc;

namespace Calvetix.GCDriver.HS10
{
    /// <summary>
    /// バルブ状態（V1・SV1・SV2 の位置）を表示する画面を生成する
    /// </summary>
    internal class ValveFormFactory : ILaunchFormFactory
    {
        /// <summary>
        /// 表示するバルブ位置の ID（HS10ValvePosition のメンバ）
        /// </summary>
        private static readonly string[] VALVE_IDS = { "SixValveV1Position", "VentValveSV1Position", "PressureValveSV2Position" };

        public string GetDisplayName()
        {
            return HS10UIResource.LaunchButton_Valve;
        }

        /// <summary>
        /// 見つかったバルブごとに名前と位置（Value に結び付け）の行を並べ、閉じるボタンを置く
        /// </summary>
        public Form Create(IViewModelStruct rootViewModel, List<IDirectControlViewModel> commandViewModel)
        {
            Form form = new Form();
            form.Text = GetDisplayName();
            form.StartPosition = FormStartPosition.CenterParent;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            // The height is sized for every listed valve: 30 + 25 × 3 = 105 pixels, even when some
            // valves are not found and fewer rows are drawn.
            form.ClientSize = new Size(370, 30 + 25 * VALVE_IDS.Length);

            ViewModelFindService service = new ViewModelFindService();
            int top = 0;
            foreach (string id in VALVE_IDS)
            {
                IViewModel valve = service.Find(id, rootViewModel);
                if (valve == null)
                {
                    continue;
                }
                UltraLabel name = new UltraLabel() { Location = new Point(10, top + 2), Size = new Size(200, 20), Text = valve.DisplayName };
                UltraLabel position = new UltraLabel() { Location = new Point(210, top + 2), Size = new Size(150, 20) };
                // The binding reads a property named Value by name, so the found view model must
                // expose one.
                position.DataBindings.Add("Text", valve, "Value");
                form.Controls.Add(name);
                form.Controls.Add(position);
                top += 25;
            }

            // The button sits just below the last drawn row. With all three valves found, top is
            // 75 and the button lands at y = 78.
            UltraButton close = new UltraButton() { Text = HS10UIResource.Close, Location = new Point(280, top + 3), Size = new Size(80, 24) };
            close.Click += (sender, e) => form.Close();
            form.Controls.Add(close);
            return form;
        }
    }
}
