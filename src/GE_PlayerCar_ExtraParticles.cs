/*
 * Adds nothing to GE_PlayerCar and behaves exactly like its base.
 */
using UnityEngine;

public class GE_PlayerCar_ExtraParticles : GE_PlayerCar {
}
