/*
 * Contract for any type that accepts TPFameInfo frames through addFrame.
 */
using UnityEngine;

public interface TPFrameHolder
{
	void addFrame(TPFameInfo frame);
}
