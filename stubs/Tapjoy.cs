// Stand-in for Tapjoy's ad SDK, an ad service that is not rebuilt: its two types, empty, so that ITapjoyEvent compiles.
public class TapjoyEvent { }

public class TapjoyEventRequest { }
