using System.ComponentModel;

namespace MusicFM.ListFolder
{
    /// <summary>
    /// 选项: one channel or favourite of a list.
    /// </summary>
    public class ItemClass
    {
        public int ID { get; set; }
        public string ItemText { get; set; }
        public string Url { get; set; }
    }

    /// <summary>
    /// 顶标识: a named group of items.
    /// </summary>
    public class TopItemClass : BindingList<ItemClass>
    {
        public string ItemText { get; set; }
    }

    /// <summary>
    /// What a selection or delete reports: the item, its group, and whether it is a favourite.
    /// </summary>
    public class OptionsClass
    {
        public ItemClass Item { get; set; }
        public TopItemClass TopItem { get; set; }
        public bool IsItem { get; set; }
    }

    public delegate void SelectChangeddelegate(object sender, OptionsClass e);
}
