using System;
using System.Collections;

namespace Norsavo.MetaTagFactory
{
	/// <summary>
	/// Base of a tree of content regions; each node keeps its raw text, its child regions and a
	/// link to its parent, and the tree enforces at most one selected node on any root-to-leaf
	/// path.
	/// </summary>
	public abstract class ContentRegion
	{
		protected string c_content;
		protected string c_name = "All";

		protected System.Collections.ArrayList c_regions;
		protected int c_height;
		protected int c_width;
		protected bool c_widthispercentage;
		protected bool c_heightispercentage;
		protected bool c_isselected;
		protected ContentRegion c_parent;

		

		public ContentRegion(string content, ContentRegion parent)
		{
			#region Assembly Lock
			//-------------
			// Assembly Lock
			// Throws an exception if this assembly is locked.
			if(MetaTagFactoryLock.LOCKED) {
				// MetaTagFactoryLock.LOCKED is checked first, so no region, and no subclass, can
				// be built while it is set.
				throw new System.InvalidOperationException("The MetaTagFactory assembly is locked. Please unlock the assembly before using it.");
			}
			//-------------
			#endregion

			c_content = content;
			c_parent = parent;
			c_regions = new ArrayList();
		}


		#region Properties
		public string Content {
			get { return c_content; }
		}


		public string Name {
			get { return c_name; }
		}


		public ContentRegion[] SubRegions {
			get { return (ContentRegion[])c_regions.ToArray(typeof(ContentRegion)); }
		}


		public int Width {
			get { return c_width; }
			set { c_width = value; }
		}

		public int Height {
			get { return c_height; }
			set { c_height = value; }
		}

		public bool WidthIsPercentage {
			get { return c_widthispercentage; }
			set { c_widthispercentage = value; }
		}

		public bool HeightIsPercentage {
			get { return c_heightispercentage; }
			set { c_heightispercentage = value; }
		}

		public ContentRegion Parent {
			get { return c_parent; }
			set { c_parent = value; }
		}


		/// <summary>
		/// Selecting a node clears every ancestor and every descendant, so SelectedRegions never
		/// returns both a node and something inside it. Clearing sets nothing, so the tree can end
		/// up with no selection.
		/// </summary>
		public virtual bool Selected {
			get { return c_isselected; }
			set {
				c_isselected = value;
				if(c_isselected) {
					SetParentRegionSelection(c_parent, false);
					SetSubRegionSelection(this, false);
				}
			}
		}

		public bool ParentSelected {
			get {
				bool retVal = false;
				for(ContentRegion parent = c_parent; parent != null; parent = parent.Parent) {
					if(parent.Selected) {
						retVal = true;
						break;
					}
				}
				return retVal;
			}
		}


		/// <summary>
		/// Stops descending at the first selected node; the order follows c_regions, depth first.
		/// </summary>
		public ContentRegion[] SelectedRegions {
			get {
				ArrayList selected = new ArrayList();
				if(c_isselected) {
					selected.Add(this);
				} else {
					foreach(ContentRegion sub in c_regions) {
						selected.AddRange(sub.SelectedRegions);
					}
				}

				return (ContentRegion[])selected.ToArray(typeof(ContentRegion));
			}
		}

		
		/// <summary>
		/// Ids are dotted paths rooted at "1": a named child of the root becomes "1.header", and
		/// the third unnamed child becomes "1.2". A name that is empty, starts with a digit or
		/// contains a dot cannot be told apart from an index, so it falls back to "1".
		/// </summary>
		public string[] SelectedRegionsIdentifiers {
			get {
				ArrayList selected = new ArrayList();
				
				if(c_isselected) {
					// Since this region is selected, it needs to be added to the list
					if(c_name != null && c_name != "" && "0123456789".IndexOf(c_name.Substring(0,1)) == -1 && c_name.IndexOf(".") == -1) {
						// If this region has a valid name, use it as the id
						selected.Add(c_name);
					} else {
						// If not, use the default identifier
						selected.Add("1");
					}
				} else {
					// The region is not selected, so we need to continue traversing down the tree
					for(int c=0; c<c_regions.Count; c++) {
						ContentRegion sub = (ContentRegion)c_regions[c];
						foreach(string val in sub.SelectedRegionsIdentifiers) {
							string newVal;
							if(val.StartsWith("1")) {
								// Replaces the child's leading "1" with its index here, e.g. child
								// 2 returning "1" gives "1.2", and "1.0" gives "1.2.0".
								newVal = "1." + c.ToString() + val.Substring(1, val.Length-1);
							} else {
								newVal = "1." + val;
							}
							selected.Add(newVal);
						}
					}
				}
				return (string[])selected.ToArray(typeof(string));
			}
			// The reverse of the getter: each id drops its first segment and is passed to the
			// child it names, by index or by name. An index out of range throws, and an unknown
			// name is ignored.
			set {
				if(value != null) {
					if(c_parent == null) {
						this.Selected = true;
					}
					
					bool hasregions = false;
					foreach(string val in value) {
						if(val.IndexOf(".") == -1) {
							// This is a terminal region mark (meaning that the region itself is selected)
							this.Selected = true;
							hasregions = true;
						} else {
							//  This region has a parent
							string[] parts = val.Split(".".ToCharArray());
							string part = parts[1];
							if("0123456789".IndexOf(part.Substring(0, 1)) > -1) {
								ContentRegion curRegion = (ContentRegion)c_regions[int.Parse(part)];
								curRegion.SelectedRegionsIdentifiers = new string[] { String.Join(".", parts, 1, parts.Length-1) };
							} else {
								foreach(ContentRegion curRegion in c_regions) {
									if(curRegion.Name == part) {
										curRegion.SelectedRegionsIdentifiers = new string[] { String.Join(".", parts, 1, parts.Length-1) };
										break;
									}
								}
							}
						}
					}
					// Any id without a dot marks this node itself; if there was none, this node
					// ends up unselected even if the root was selected above.
					if(!hasregions) {
						this.Selected = false;
					}
				}
			}
		}
		#endregion


		protected void SetParentRegionSelection(ContentRegion parent, bool val) {
			// Need to unselect parents if this node is selected
			for(;parent != null; parent = parent.Parent) {
				parent.Selected = val;
			}
		}


		protected void SetSubRegionSelection(ContentRegion parent, bool val) {
			foreach(ContentRegion region in parent.SubRegions) {
				region.Selected = val;
				SetSubRegionSelection(region, val);
			}
		}


		/// <summary>
		/// Joins the selected text with a CRLF after each child's result, so unselected branches
		/// still add blank lines.
		/// </summary>
		public string GetSelectedContent() {
			if(c_isselected) {
				// The region is selected, return the content
				return c_content;
			}
			// The region is not currently selected, search sub regions for selections
			string retVal = "";
			foreach(ContentRegion sub in c_regions) {
				retVal += sub.GetSelectedContent() + "\r\n";
			}
			return retVal;
		}

		
		protected abstract void CalculateRegions();

	}
}
