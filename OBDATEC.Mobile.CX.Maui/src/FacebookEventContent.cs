/*
 * Holds an id and optional quantity, serialized by Newtonsoft.Json as "id" and "quantity"; the
 * id-only constructor leaves Quantity null.
 */
using Newtonsoft.Json;

namespace OBDATEC.Mobile.CX.Maui;

public class FacebookEventContent
{
	[JsonProperty("id")]
	public string Id { get; set; }

	[JsonProperty("quantity")]
	public int? Quantity { get; set; }

	public FacebookEventContent(string id, int quantity)
	{
		Id = id;
		Quantity = quantity;
	}

	public FacebookEventContent(string id)
	{
        Id = id;
    }
}
