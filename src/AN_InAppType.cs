/// <summary>
/// Explicit int values 0 to 2; Consumable is the default.
/// </summary>
public enum AN_InAppType : int {
	/**
     * A type of item that can be bought multiple times and
     *  it is non-persistent in storage.
     */
	Consumable=0,

    /**
     * A type of item that can be bought only ONCE  and 
     *  it is persistent in storage.
     */
	NonConsumable=1,

    /**
     * A non acumulative item with preset duration
     */
	Subscription=2
}
