/// <summary>
/// A signal with no payload, for listeners of recharge updates.
/// </summary>
public class UpdateRechargeSignal : Signal
{
	
}
