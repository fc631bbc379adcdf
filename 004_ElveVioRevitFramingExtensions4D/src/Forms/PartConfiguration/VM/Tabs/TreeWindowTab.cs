/*
 * A plain tree tab that takes its caption and tag from the constructor. It derives from
 * TreeViewTabProviderBase directly, so it has no hover image swapping.
 */
using System.ComponentModel;



using Ac.Mui.Interfaces;
using ElveVio.Common;
using ElveVio.CommonControls.UI.TreeConfiguration.Classes;
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;
using Castle.DynamicProxy.Generators.Emitters;

namespace ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
  public class TreeWindowTab : TreeViewTabProviderBase
  {
    public TreeWindowTab(string displayName, string tag)
    {
      TAG = tag;
      DisplayName = displayName;
    }
  }
}
