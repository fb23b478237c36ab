/*
 * Serializable enum with two tweak modes, Simple and Advanced.
 */
using System;

[Serializable]
public enum TweakMode
{
	Simple,
	Advanced
}
