// Stand-in for the Daikon Forge GUI controls, which are not on these machines: a control only
// keeps the state that the scripts set; the example host delivers the clicks.
using UnityEngine;

public class dfControl : MonoBehaviour { public bool IsVisible = true; }
public class dfButton : dfControl { public bool IsEnabled = true; }
public class dfTextureSprite : dfControl { }
public class dfLabel : dfControl { public string Text = ""; }
public class dfMouseEventArgs { }
