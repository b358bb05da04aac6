/*
 * Four members numbered zero to three; SMOOTHALL is the zero default.
 */
using UnityEngine;

public enum MegaHoseSmooth
{
	SMOOTHALL,
	SMOOTHNONE,
	SMOOTHSIDES,
	SMOOTHSEGS,
}
