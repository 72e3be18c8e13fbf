/*
 * Builds a two-column property tree for a device: labels go in flpPropLabels, editors in
 * flpPropControl, and each row is created as a matching label/control pair. SetDevice wraps the
 * device in a PropertyCollection and builds one collapsible group per property list, nesting list
 * components recursively through AddPropertyPanel. Collapse events resize scGrid to the summed
 * height of the top-level label rows. Value edits make every row re-read its visibility and
 * default state, and Close stops the one-second refresh timer that each control item starts.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ellevo.impact.acquire;

namespace ellevo.impact.acquire.NeuroCheck6.Property
{
	using Device = ellevo.impact.acquire.Device;

	partial class PropertyGrid
	{
		private Device m_device;
		private PropertyCollection m_propertyCollection;
		/// <summary>
		/// Summed height of the top-level label rows plus 6; it is recomputed after each group is
		/// built, and SetDevice applies the last value.
		/// </summary>
		private int m_scGridHeight;

		public PropertyGrid()
		{
			InitializeComponent();
		}
		public PropertyGrid(ref Device device)
		{
			InitializeComponent();
			this.SetDevice(ref device);
		}
		#region exposed functions
		/// <summary>
		/// Closes only the direct control-item children here, because each item's own Close
		/// recurses into its nested control items.
		/// </summary>
		public bool Close()
		{
			// a copy: disposing a control removes it from the collection
			foreach(Control c in new System.Collections.ArrayList(flpPropControl.Controls))
			{
				if(c.GetType() == typeof(PropertyGridControlItem))
				{
					((PropertyGridControlItem)c).Close();
					c.Dispose();
				}
			}
			return (true);
		}
		public void SetDevice(ref Device device)
		{
			this.m_device = device;
			this.m_propertyCollection = new PropertyCollection(ref this.m_device);
			// The call order fixes the top-down order of the groups in both columns.
			this.CreatePropertyGridItems(PSMvDevicePropertyList.Setting);
			this.CreatePropertyGridItems(PSMvDevicePropertyList.Info);
			this.CreatePropertyGridItems(PSMvDevicePropertyList.Statistics);
			this.CreatePropertyGridItems(PSMvDevicePropertyList.SystemSettings);

			scGrid.Height = m_scGridHeight;
		}
		#endregion exposed functions

		#region internal helper functions
		private void CreatePropertyGridItems(PSMvDevicePropertyList propList)
		{
			ComponentList cl = m_propertyCollection.GetComponentList(propList);
			// A null list creates no group and leaves m_scGridHeight unchanged.
			if (cl != null)
			{
				PropertyGridLabelItem propParentPanel = new PropertyGridLabelItem(null, propList.ToString(), true, false);
				propParentPanel.Name = propList.ToString();
				propParentPanel.PropCollapse += pg_PropCollapse;
				flpPropLabels.Controls.Add(propParentPanel);
				
				// With a null component the control item shows only a placeholder panel, so the
				// group row has no editor.
				PropertyGridControlItem propControlPanel = new PropertyGridControlItem(null, true);
				propControlPanel.Name = "Control_" + propList.ToString();
				flpPropControl.Controls.Add(propControlPanel);
				
				propParentPanel.SetControlPanel(propControlPanel);
				
				foreach (Component c in cl.componentEnumerable)
				{
					PropertyGridLabelItem pg = new PropertyGridLabelItem(c, c.name, c.isList, true);
					pg.Name = propParentPanel.Name + "/" + c.name;
					pg.SetDocPanel(rtbDis);
				
					PropertyGridControlItem pgcon = new PropertyGridControlItem(c, c.isList);
					pgcon.Name = propControlPanel.Name + "/" + c.name;
					pg.SetControlPanel(pgcon);
					// List components are built through AddPropertyPanel, which also wires
					// ValueChanged and collapse events for the pair it creates; non-list items are
					// attached directly under the group.
					if (c.isList)
					{
						pg.PropCollapse += pg_PropCollapse;
						this.AddPropertyPanel(c, propParentPanel, propControlPanel);
					}
					else
					{
						propParentPanel.Controls.Add(pg);
						propControlPanel.Controls.Add(pgcon);
					}
				}
				int tempHeight = 0;
				foreach (Control c in flpPropLabels.Controls)
				{
					tempHeight += c.Height;
				}
				// For example, four collapsed groups of 20 pixels each give 80 + 6 = 86.
				m_scGridHeight = (tempHeight + 6);
			}
		}
		/// <summary>
		/// Adds a label/control pair under the given parents and names both with a "/" path; a list
		/// component then becomes the parent for its own children.
		/// </summary>
		private void AddPropertyPanel(Component comp, PropertyGridLabelItem labelPanel, PropertyGridControlItem controlPanel)
		{
			PropertyGridLabelItem pg = new PropertyGridLabelItem(comp, comp.name, comp.isList, true);
			pg.Name = labelPanel.Name + "/" + comp.name;
			pg.SetDocPanel(rtbDis);
			labelPanel.Controls.Add(pg);

			PropertyGridControlItem pgcon = new PropertyGridControlItem(comp, comp.isList);
			pgcon.Name = controlPanel.Name + "/" + comp.name;
			pgcon.ValueChanged += this.propControl_ValueChanged;
			pgcon.PropCollapse += pgconp_PropCollapse;
			controlPanel.Controls.Add(pgcon);

			pg.SetControlPanel(pgcon);

			if (comp.isList)
			{
				pg.isList = true;
				pg.PropCollapse += pg_PropCollapse;
				foreach (Component c in ((ComponentList)comp).componentEnumerable)
				{
					AddPropertyPanel(c, pg, pgcon);
				}
			}
		}
		#endregion internal helper functions
		
		public void UpdateProperties()
		{
			foreach (Control c in flpPropControl.Controls)
			{
				if (c.GetType() == typeof(PropertyGridControlItem))
					((PropertyGridControlItem)c).UpdateProperties();
			}	
		}

		/// <summary>
		/// Only top-level label rows are summed, because an expanded group's AutoSize height
		/// already includes its nested rows.
		/// </summary>
		private void pg_PropCollapse(object sender, PropertyCatArgs e)
		{
			int tempHeight = 0;
			foreach (Control c in flpPropLabels.Controls)
			{
				tempHeight += c.Height;
			}
			scGrid.Height = (tempHeight + 6);
			scGrid.Update();
		}
		private void pgconp_PropCollapse(object sender)
		{
			int tempHeight = 0;
			foreach (Control c in flpPropLabels.Controls)
			{
				tempHeight += c.Height;
			}
			scGrid.Height = (tempHeight + 6);
			scGrid.Update();
		}

		/// <summary>
		/// Refreshes visibility and label colour in both columns, recursing into nested items.
		/// </summary>
		private void propControl_ValueChanged(object sender)
		{
			foreach (Control c in flpPropControl.Controls)
			{
				if (c.GetType() == typeof(PropertyGridControlItem))
					((PropertyGridControlItem)c).CheckPropertyState();
			}
			foreach (Control c in flpPropLabels.Controls)
			{
				if (c.GetType() == typeof(PropertyGridLabelItem))
					((PropertyGridLabelItem)c).CheckPropertyState();
			}
		}
		/// <summary>
		/// Only top-level items and their direct children are widened here; deeper control items
		/// resize themselves in their own Resize handler.
		/// </summary>
		private void flpPropControl_Resize(object sender, EventArgs e)
		{
			foreach (Control c in flpPropControl.Controls)
			{
				c.Width = flpPropControl.Width;
				foreach (Control c2 in c.Controls)
				{
					c2.Width = c.Width;
				}
			}
		}
	}
}
