/*
 * Lets the user set a numeric property with a vertical slider whose positions map linearly onto
 * the property's limits. SetComponent reads the limits and the current value, picks the step count
 * and places the thumb. The ValueChanged handler maps each thumb position back to a value, writes
 * it and refreshes the label from the property. While component_ is null, thumb moves are not
 * written back.
 */
using System;
using System.Windows.Forms;

namespace ellevo.impact.acquire.NeuroCheck6.Property
{
    /// <summary>A vertical slider that writes a numeric property (int, int64 or float) within its limits.</summary>
    public class PropertySlider : UserControl
    {
        /// <summary>The number of slider steps of a float property or of a wide integer range.</summary>
        private const int maxSteps = 1000;

        private readonly TrackBar tbValue;
        private readonly Label lValue;
        /// <summary>
        /// Null while no property is set or while SetComponent adjusts the trackbar, so the handler
        /// writes nothing.
        /// </summary>
        private Component component_;
        /// <summary>
        /// Limits cached by SetComponent and used by the handler to map a thumb position back to a
        /// value.
        /// </summary>
        private double minimum_;
        private double maximum_;

        /// <summary>Standard constructor.</summary>
        public PropertySlider()
        {
            this.lValue = new Label();
            this.lValue.Dock = DockStyle.Top;
            this.lValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tbValue = new TrackBar();
            this.tbValue.Orientation = Orientation.Vertical;
            this.tbValue.Dock = DockStyle.Fill;
            this.tbValue.TickStyle = TickStyle.None;
            this.tbValue.ValueChanged += new EventHandler(this.tbValue_ValueChanged);
            this.Controls.Add(this.tbValue);
            this.Controls.Add(this.lValue);
        }

        /// <summary>Sets the numeric property the slider shows and writes.</summary>
        public void SetComponent(ref Component component)
        {
            // Cleared first so that setting Maximum and Value below does not write to the previous
            // or half-set property.
            this.component_ = null;
            double value;
            switch (component.type)
            {
                case TComponentType.ctPropInt:
                    PropertyI pi = (PropertyI)component;
                    this.minimum_ = pi.minValue;
                    this.maximum_ = pi.maxValue;
                    value = pi.read();
                    break;
                case TComponentType.ctPropInt64:
                    PropertyI64 pi64 = (PropertyI64)component;
                    this.minimum_ = pi64.minValue;
                    this.maximum_ = pi64.maxValue;
                    value = pi64.read();
                    break;
                case TComponentType.ctPropFloat:
                    PropertyF pf = (PropertyF)component;
                    this.minimum_ = pf.minValue;
                    this.maximum_ = pf.maxValue;
                    value = pf.read();
                    break;
                default:
                    throw new NotSupportedException(component.type.ToString() + " is not supported!");
            }
            bool isInteger = component.type != TComponentType.ctPropFloat;
            this.tbValue.Minimum = 0;
            // Integers whose span is under maxSteps get one step per unit, for example int 0 to 10
            // gives Maximum 10. Floats and wider spans get maxSteps steps.
            this.tbValue.Maximum = (isInteger && this.maximum_ - this.minimum_ < maxSteps) ? (int)(this.maximum_ - this.minimum_) : maxSteps;
            // Places the thumb in proportion: a float from 0 to 2 with value 0.5 gives 0.25 * 1000
            // = 250. An empty span puts the thumb at 0.
            this.tbValue.Value = this.maximum_ > this.minimum_ ? (int)Math.Round((value - this.minimum_) / (this.maximum_ - this.minimum_) * this.tbValue.Maximum) : 0;
            this.lValue.Text = ((ellevo.impact.acquire.Property)component).readS();
            this.component_ = component;
        }

        private void tbValue_ValueChanged(object sender, EventArgs e)
        {
            if (this.component_ == null)
            {
                return;
            }
            // Inverse of the mapping in SetComponent: with limits -10 and 10 and Maximum 1000,
            // position 250 gives -5. Integer types are rounded when written.
            double value = this.minimum_ + (this.maximum_ - this.minimum_) * this.tbValue.Value / this.tbValue.Maximum;
            try
            {
                switch (this.component_.type)
                {
                    case TComponentType.ctPropInt:
                        ((PropertyI)this.component_).write((int)Math.Round(value));
                        break;
                    case TComponentType.ctPropInt64:
                        ((PropertyI64)this.component_).write((long)Math.Round(value));
                        break;
                    default:
                        ((PropertyF)this.component_).write(value);
                        break;
                }
            }
            catch (ImpactAcquireException ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Read back after every attempt, so the label shows the value the property holds even
            // when the write failed.
            this.lValue.Text = ((ellevo.impact.acquire.Property)this.component_).readS();
        }
    }
}
