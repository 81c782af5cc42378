using System;
using System.Linq;
using System.Windows.Forms;

namespace OTProgramTool
{
    /// <summary>
    /// Turns a linked TextBox into a numeric field. Up/Down keys and the mouse wheel step the
    /// value, KeyPress filters typed characters, and Validating checks the range and shows a
    /// warning tooltip. NumberValidated is raised when a step changes the value or when Enter
    /// passes validation. Handlers work on the sender, so one instance can serve several boxes that
    /// share its settings and tooltip.
    /// </summary>
    class NumberBox
    {
        //最小值
        public double Min = 0;
        //最大值
        public double Max = 100;
        //常规一次调节量
        public double Delta = 10;
        //按住Ctrl键调节量
        public double DeltaCtrl = 1;
        //数值校验
        public event System.EventHandler NumberValidated;
        /// <summary>
        /// Checked only when Max is not positive; the text must then parse as an unsigned integer
        /// no greater than LongMax.
        /// </summary>
        public ulong LongMax = 0;
        //数值后缀
        public string Suffix = "";
        //仅支持整数
        public bool IntegerOnly = true;
        //numeric only TextBox
        public int MaxLength = 8;
        public string regExpress = @"^\d*\.\d{5}$";

        /// <summary>
        /// Decimal places used when rounding stepped values and the most digits typing allows after
        /// '.', both only when IntegerOnly is false.
        /// </summary>
        public int DigitsOfPrecision = 2;

        ToolTip tpMessage;
        public NumberBox()
        {
            // One tooltip is shared by every linked box; its title is set here and again before
            // each warning is shown.
            tpMessage = new ToolTip();
            tpMessage.ToolTipIcon = ToolTipIcon.Warning;
            tpMessage.ToolTipTitle = StringRes.Tip_InvalidValue;
        }

        public void LinkToTextBox(TextBox tb)
        {
            if (tb == null)
            {
                return;
            }

            tb.KeyDown += NumberBox_KeyDown;
            tb.MouseWheel += NumberBox_MouseWheel;
            tb.KeyPress += NumberBox_KeyPress;
            tb.Validating += NumberBox_Validating;
            // MaxLength is copied when the box is linked, so changing the field later does not
            // affect boxes already linked.
            tb.MaxLength = this.MaxLength;
        }

        /// <summary>
        /// Strips the suffix, parses the text, adds delta, clamps to Min..Max, rounds, and writes
        /// the value back with the suffix. With Suffix "%", Max 100 and Delta 10, the text "95%"
        /// becomes "100%". Text that does not parse leaves the box unchanged.
        /// </summary>
        private void AddDeltaToValue(TextBox tb, double delta)
        {
            if (tb == null)
            {
                return;
            }

            string strValue = tb.Text.Trim();
            if (!string.IsNullOrEmpty(Suffix))
            {
                strValue = strValue.Replace(Suffix, "").Trim();
            }

            double fValue;
            if (!double.TryParse(strValue, out fValue))
            {
                return;
            }

            // Kept so the event fires only on a real change: at "100%" with Max 100, another Up
            // gives 100 again and raises nothing.
            double oldValue = fValue;

            fValue += delta;

            if (fValue > Max)
            {
                fValue = Max;
            }
            else if (fValue < Min)
            {
                fValue = Min;
            }

            if (IntegerOnly)
            {
                fValue = Math.Round(fValue);
            }
            else
            {
                fValue = Math.Round(fValue, DigitsOfPrecision);
            }
            tb.Text = fValue.ToString() + Suffix;

            //数值有变动，触发检查
            if ((fValue != oldValue) && (NumberValidated != null))
            {
                // Clears any warning left from an earlier failed validation.
                tpMessage.Hide(tb);
                NumberValidated(tb, new EventArgs());
            }
        }

        public void NumberBox_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb == null)
            {
                return;
            }

            double deltaCurr = 0;
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                // An exact match, so Ctrl+Shift+Up steps by Delta, not DeltaCtrl.
                if (e.Modifiers == Keys.Control)
                {
                    deltaCurr = DeltaCtrl;
                }
                else
                {
                    deltaCurr = Delta;
                }

                if (e.KeyCode == Keys.Down)
                {
                    deltaCurr = -deltaCurr;
                }

                // Marking the key handled stops the TextBox from also treating the arrow as caret
                // movement.
                e.Handled = true;

                AddDeltaToValue(tb, deltaCurr);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                tb.SelectAll();
            }
            else if (e.KeyCode == Keys.Enter)
            {
                // Runs the same check as leaving the box, so Enter commits the value;
                // NumberValidated is raised only if the check passes.
                System.ComponentModel.CancelEventArgs ce = new System.ComponentModel.CancelEventArgs();
                NumberBox_Validating(tb, ce);
                if (!ce.Cancel)
                {
                    if (NumberValidated != null)
                    {
                        NumberValidated(tb, new EventArgs());
                    }
                }
            }
        }

        public void NumberBox_MouseWheel(object sender, MouseEventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb == null)
            {
                return;
            }

            double deltaCurr = 0;
            // MouseEventArgs carries no modifier keys, so the current keyboard state is read
            // instead.
            if (Control.ModifierKeys == Keys.Control)
            {
                deltaCurr = DeltaCtrl;
            }
            else
            {
                deltaCurr = Delta;
            }

            // Only the sign of the wheel delta is used, so each event steps once, however far the
            // wheel turned.
            if (e.Delta < 0)
            {
                deltaCurr = -deltaCurr;
            }

            AddDeltaToValue(tb, deltaCurr);
        }

        //数值校验
        public void NumberBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb == null)
            {
                return;
            }

            // Selects the text so the user can type over it straight away after a rejection.
            tb.SelectAll();

            double fValue;
            ulong longValue;
            // The suffix is stripped before parsing, as AddDeltaToValue does.
            string strValue = tb.Text.Trim();
            if (!string.IsNullOrEmpty(Suffix))
            {
                strValue = strValue.Replace(Suffix, "").Trim();
            }

            // With Max 0 or below and LongMax 0, neither check runs and every input is rejected.
            if (Max > 0)
            {
                //有范围限制
                if (double.TryParse(strValue, out fValue))
                {
                    if ((fValue >= Min) && ((Max > 0 && fValue <= Max) || (Max == 0 && fValue <= LongMax)))
                    {
                        e.Cancel = false;
                        tpMessage.Hide(tb);
                        return;
                    }
                }
            }
            else if (LongMax > 0)
            {
                //无范围限制，在有效范围内
                if (ulong.TryParse(strValue, out longValue))
                {
                    // ulong.TryParse rejects negative and fractional text, so this path accepts
                    // only whole numbers from 0 to LongMax.
                    if (longValue <= LongMax)
                    {
                        e.Cancel = false;
                        tpMessage.Hide(tb);
                        return;
                    }
                }
            }

            //验证失败
            e.Cancel = true;

            // Places the warning just below the box; it hides after 3000 ms.
            System.Drawing.Point position = new System.Drawing.Point(0, tb.Height);
            string strMessage = null;

            if (Max > 0)
            {
                strMessage = string.Format(StringRes.Tip_ValueBetweenMinMax, Min, Max);
            }
            else if (LongMax > 0)
            {
                strMessage = string.Format(StringRes.Tip_ValueBetweenMinMax, Min, LongMax);
            }

            tpMessage.ToolTipTitle = StringRes.Tip_InvalidValue;
            tpMessage.Show(strMessage, tb, position, 3000);
        }

        private void NumberBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb == null)
            {
                return;
            }

            if (regExpress != null)
            {
                if (Char.IsNumber(e.KeyChar) || (e.KeyChar == '.'))
                {
                    if (System.Text.RegularExpressions.Regex.IsMatch(tb.Text, regExpress))
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        e.Handled = false;
                    }
                }
                else
                {
                    e.Handled = ((byte)e.KeyChar == 8) ? false : true; // '0x08' means button backspace is pressed
                }
            }

            // following code is used to handle IntegerOnly
            bool isHandle = false;
            // Rejects by default. Digits, backspace (code 8) and a first '.' when IntegerOnly is
            // false then re-enable the key.
            e.Handled = true;
            if ((e.KeyChar >= '0') && (e.KeyChar <= '9'))
            {
                isHandle = true;
                e.Handled = false;
            }

            if ((byte)e.KeyChar == 8)
            {
                e.Handled = false;
            }

            if (!IntegerOnly && (e.KeyChar == '.') && !tb.Text.Contains('.'))
            {
                e.Handled = false;
            }

            // 如果包含小数点，且文本数据大于介数DigitsOfPrecision，只能删除或退格删除
            if (!IntegerOnly && tb.Text.Contains('.'))
            {
                 int index = tb.Text.IndexOf('.') + 1;
                 string substring = tb.Text.Substring(index);
                 if(substring.Length < DigitsOfPrecision)
                 {
                     if (isHandle)
                     {
                         e.Handled = false;
                         return;
                     }
                 }
                 if(substring.Length == DigitsOfPrecision && tb.SelectionLength > 0)
                 {
                     if (isHandle)
                     {
                         e.Handled = false;
                         return;
                     }
                 }
                 // In text that already holds a '.', any key reaching here other than backspace is
                 // refused, including a second '.'.
                 if ((byte)e.KeyChar != 8)
                 {
                     e.Handled = true;
                 }
                 
            }
        }
    }//end of class NumberBox
}//end of namespace OTProgramTool
