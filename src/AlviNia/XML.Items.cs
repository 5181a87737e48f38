using System;
using System.Runtime.Serialization;

namespace AlviNia
{
    public partial class XML : XML._XML, iXML, ISerializable, IDisposable
    {
        public partial class InvoiceTradeItems : InvoiceTradeItems._InvoiceTradeItems, ISerializable
        {
            /// <summary>The number of line items (0 for none).</summary>
            public int ItemCount
            {
                // Returns 0 when _TradeItems is null, so an item collection that was never filled
                // counts as empty.
                get { return _TradeItems == null ? 0 : _TradeItems.Length; }
            }

            /// <summary>
            /// Only the item array is written, under the key "Items"; a null array is written as
            /// null.
            /// </summary>
            public void GetObjectData(SerializationInfo info, StreamingContext context)
            {
                info.AddValue("Items", _TradeItems);
            }

            public partial class InvoiceTradeItem : InvoiceTradeItem._InvoiceTradeItem, ISerializable
            {
                public void GetObjectData(SerializationInfo info, StreamingContext context)
                {
                    // Only _T_Item is written, under the key "Item". No other state of the item is
                    // serialized here.
                    info.AddValue("Item", _T_Item);
                }
            }
        }
    }
}
