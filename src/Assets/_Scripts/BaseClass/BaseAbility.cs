/*
 * Holds a display name and descriptive text for an ability, with no behavior.
 */
using UnityEngine;
using UnityEngine.UI;

public class BaseAbility{
  public string Name;
  public string Info;
}
