/// <summary>
/// play is explicitly zero, so the three later names take 1, 2 and 3.
/// </summary>
public enum MyTextures {
		
	play = 0,
	t_share,
	f_share,
	b_share,
	
	
}
