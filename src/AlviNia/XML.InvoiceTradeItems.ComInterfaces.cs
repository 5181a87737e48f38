/*
 * Declares the dispatch interfaces through which COM clients reach invoice trade items.
 * InvoiceTradeItems implements _InvoiceTradeItems to expose the item list and its count. Each
 * nested InvoiceTradeItem implements _InvoiceTradeItem to expose its notes, agreement, delivery,
 * settlement, product object and product identifier strings. Every member carries a fixed dispatch
 * id so late-bound callers can invoke it by number. Both interfaces also expose GetObjectData, the
 * same signature the classes take from ISerializable.
 */
namespace AlviNia {
    using System;
    using System.Runtime.InteropServices;
    using Microsoft.VisualBasic;
    
    
    public partial class XML : XML._XML, iXML, System.Runtime.Serialization.ISerializable, System.IDisposable {
        
        public partial class InvoiceTradeItems : XML.InvoiceTradeItems._InvoiceTradeItems, System.Runtime.Serialization.ISerializable {
            
            public partial class InvoiceTradeItem : XML.InvoiceTradeItems.InvoiceTradeItem._InvoiceTradeItem, System.Runtime.Serialization.ISerializable {
                
                /// <summary>
                /// ComVisible(true) exposes this interface to COM even where the assembly default
                /// hides types. The Guid is its interface id, so a registered client that looks the
                /// interface up by this value no longer finds it if the value changes.
                /// </summary>
                [ComVisible(true)]
                [Guid("0E1625C3-C589-4833-8688-111BAE3D8574")]
                public interface _InvoiceTradeItem {
                    
                    /// <summary>
                    /// Item has only a getter, so COM clients can read the trade item but cannot
                    /// replace it through this interface.
                    /// </summary>
                    [DispId(1)]
                    iXML.TradeItem Item {
                        // Each accessor repeats its property's dispatch id; COM tells a get from a
                        // set by the invocation kind, not by a separate id.
                        [DispId(1)]
                        get;
                    }
                    
                    /// <summary>
                    /// Changing any dispatch id here breaks late-bound callers that have cached the
                    /// old number for this member.
                    /// </summary>
                    [DispId(2)]
                    iXML.TradeItemNote[] TradeItemNotes {
                        [DispId(2)]
                        get;
                        [DispId(2)]
                        set;
                    }
                    
                    [DispId(4)]
                    iXML.TradeAgreement TradeAgreement {
                        [DispId(4)]
                        get;
                        [DispId(4)]
                        set;
                    }
                    
                    [DispId(5)]
                    iXML.TradeDelivery TradeDelivery {
                        [DispId(5)]
                        get;
                        [DispId(5)]
                        set;
                    }
                    
                    [DispId(6)]
                    iXML.TradeItemSettlement TradeSettlement {
                        [DispId(6)]
                        get;
                        [DispId(6)]
                        set;
                    }
                    
                    [DispId(7)]
                    iXML.TradeProduct TradeProduct {
                        [DispId(7)]
                        get;
                        [DispId(7)]
                        set;
                    }
                    
                    /// <summary>
                    /// Ids 8 to 15 are plain strings, so a late-bound client can read or write
                    /// these product fields as simple values without handling an iXML object.
                    /// </summary>
                    [DispId(8)]
                    string TradeProductSellerAssignedID {
                        [DispId(8)]
                        get;
                        [DispId(8)]
                        set;
                    }
                    
                    [DispId(9)]
                    string TradeProductBuyerAssignedID {
                        [DispId(9)]
                        get;
                        [DispId(9)]
                        set;
                    }
                    
                    [DispId(10)]
                    string TradeProductGlobalID {
                        [DispId(10)]
                        get;
                        [DispId(10)]
                        set;
                    }
                    
                    [DispId(11)]
                    string TradeProductGlobalIDschemeID {
                        [DispId(11)]
                        get;
                        [DispId(11)]
                        set;
                    }
                    
                    [DispId(12)]
                    string TradeProductName {
                        [DispId(12)]
                        get;
                        [DispId(12)]
                        set;
                    }
                    
                    [DispId(13)]
                    string TradeProductNameLanguageID {
                        [DispId(13)]
                        get;
                        [DispId(13)]
                        set;
                    }
                    
                    [DispId(14)]
                    string TradeProductDescriptionLanguageID {
                        [DispId(14)]
                        get;
                        [DispId(14)]
                        set;
                    }
                    
                    [DispId(15)]
                    string PositionNumber_LineID {
                        [DispId(15)]
                        get;
                        [DispId(15)]
                        set;
                    }

                    /// <summary>
                    /// This matches the ISerializable signature, so a single method in the class
                    /// serves both this COM interface and .NET serialization by filling info with
                    /// the item's data.
                    /// </summary>
                    [DispId(16)]
                    void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context);
                }
            }
            
            /// <summary>
            /// Interface id for the list interface; like the item interface's Guid, it must stay
            /// fixed for registered COM clients to keep resolving it.
            /// </summary>
            [ComVisible(true)]
            [Guid("43DBB408-837F-4EBA-89DA-7F13EDE42599")]
            public interface _InvoiceTradeItems {
                
                /// <summary>
                /// Items and ItemCount have only getters, so a COM client can inspect the list but
                /// this interface offers no way to add or remove items.
                /// </summary>
                [DispId(1)]
                iXML.TradeItem[] Items {
                    [DispId(1)]
                    get;
                }
                
                [DispId(2)]
                int ItemCount {
                    [DispId(2)]
                    get;
                }
                
                /// <summary>
                /// Shares the ISerializable signature, so the class's serialization method is also
                /// callable from COM under dispatch id 4.
                /// </summary>
                [DispId(4)]
                void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context);
            }
        }
    }
}
