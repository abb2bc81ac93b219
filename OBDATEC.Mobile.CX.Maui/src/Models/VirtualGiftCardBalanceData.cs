/*
 * Holds a card id as text and a transfer flag, and exposes the id as a Guid that is parsed lazily.
 */
namespace OBDATEC.Mobile.CX.Maui.Models
{
    public class VirtualGiftCardBalanceData
    {
        private Guid cardGuid;

        public Guid CardGuid
        {
            get
            {
                // Parsing runs only while the cached value is Guid.Empty, so a failed parse is
                // retried on each read, and a later change to CardGuidString is ignored once
                // parsing has succeeded.
                if (cardGuid == default && !string.IsNullOrEmpty(this.CardGuidString))
                {
                    Guid.TryParse(this.CardGuidString, out cardGuid);
                }

                return cardGuid;
            }
        }

        public string CardGuidString { get; set; }

        public bool IsTransfer { get; set; }
    }
}
