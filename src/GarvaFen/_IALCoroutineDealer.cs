/*
 * Internal contract for a type that supplies an IEnumerator coroutine body.
 */
namespace GarvaFen
{
	using System.Collections;
	using System.Collections.Generic;

	internal interface _IALCoroutineDealer {
		IEnumerator dealCoroutine();
	}
}
