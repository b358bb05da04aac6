/*
 * If yieldend is set, it clears the flag, waits two seconds, then shows gameend and hides
 * UiObject.
 */
using System.Collections;
using UnityEngine;

public partial class pstalk
{
	public virtual IEnumerator yieldends()
	{
		if (this.yieldend)
		{
			this.yieldend = false;
			yield return new WaitForSeconds(2f);
			this.gameend.active = true;
			this.UiObject.active = false;
		}
	}
}
