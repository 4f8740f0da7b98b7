/*
 * StrangeIoC signal carrying nothing; dispatch only runs its listeners.
 */
using strange.extensions.signal.impl;

public class JieAlertSignal : Signal
{

}
