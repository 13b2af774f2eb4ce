/*
 * Holds one numbered reading made of a timestamp and a double, with each property wrapping its
 * private field.
 */
using System;
namespace SOLRIBEX.Data
{
  public class Model
  {
    #region [Public Fields]
    public int Nr;
    #endregion
    #region [Private Fields]
    DateTime dateTime;
    double value;
    #endregion
    #region [Public Properties]
    public DateTime DateTime { get => dateTime; set => dateTime = value; }
    /// <summary>
    /// The setter needs this.value because its implicit value parameter hides the field.
    /// </summary>
    public double Value { get => value; set => this.value = value; }
    #endregion
    #region [Constructor]
    public Model()
    {
    }
    #endregion
  }
}
