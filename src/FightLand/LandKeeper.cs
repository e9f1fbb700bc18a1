/*
 * Static holder for one Land instance, reachable from anywhere in the program; it stays null until
 * something assigns it.
 */
using UnityEngine;

namespace FightLand {
    public class LandKeeper {
        public static Land land;
    }
}
