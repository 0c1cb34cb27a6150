/*
 * Declares an internal one-method callback contract; implementers define what incentivizeUsers
 * does.
 */
using UnityEngine;

namespace SelteMex
{
	internal interface IuserInIcentivizedCallback
	{
		void incentivizeUsers();
	}
}
