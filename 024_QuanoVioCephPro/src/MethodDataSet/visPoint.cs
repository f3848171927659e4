/*
 * Holds one named point with float coordinates, a description and a chosen flag; [Serializable]
 * lets runtime serialization write its private fields, and visCephPoint.Clone copies each of its
 * five properties one by one.
 */
using System;

namespace QuanoVio.CephPro.MethodDataSet {
  [Serializable]
  public class visPoint {
    private float m_fCoordX;
    private float m_fCoordY;
    /// <summary>
    /// Name and description start as empty strings rather than null, so readers can use them
    /// without a null check unless null is assigned later.
    /// </summary>
    private string m_strPointName = "";
    private string m_strPointDesc = "";
    private bool m_bIsChoosed;
    public visPoint() {

    }

    public float CoordX {
      get {
        return m_fCoordX;
      }
      set {
        m_fCoordX = value;
      }
    }

    public float CoordY {
      get {
        return m_fCoordY;
      }
      set {
        m_fCoordY = value;
      }
    }
    public string PointName {
      get {
        return m_strPointName;
      }
      set {
        m_strPointName = value;
      }
    }

    public string PointDesc {
      get {
        return m_strPointDesc;
      }
      set {
        m_strPointDesc = value;
      }
    }


    public bool IsChoosed {
      get { return m_bIsChoosed; }
      set { m_bIsChoosed = value; }
    }
  }
}
