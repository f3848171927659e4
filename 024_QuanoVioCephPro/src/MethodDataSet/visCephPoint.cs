/*
 * Models a named 2D point with float coordinates, a description and several selection and display
 * flags. It can also carry a calculation method string and the list of visPoint inputs that
 * calculation uses. Clone builds an independent copy and rebuilds that input list point by point.
 * Changed lets code that edits the point notify OnChanged subscribers.
 */
using System.Collections.Generic;

namespace QuanoVio.CephPro.MethodDataSet {
  public class visCephPoint {
    /// <summary>
    /// Input points for the calculation named by visCaluMethod; it stays null unless set by the
    /// three-argument constructor or assigned directly, which is why Clone checks for null.
    /// </summary>
    public List<visPoint> visCaluPoints;
    public string visCaluMethod;
    private float m_fCoordX;
    private float m_fCoordY;
    private string m_strPointName = "";
    private string m_strPointDesc = "";
    private bool m_bIsChoosed;
    private List<string> itemNames;

    private string crossPointName;

    private bool m_pointWhetherShow;
    private bool m_bIsSelected;
    private bool m_isCalculate;

    /// <summary>
    /// Leaves coordinates at 0, name and description empty, flags false, and visCaluPoints and
    /// ItemNames null.
    /// </summary>
    public visCephPoint() {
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

    public List<string> ItemNames {
      get { return itemNames; }
      set { itemNames = value; }
    }

    public string CrossPointName {
      get { return crossPointName; }
      set { crossPointName = value; }
    }
    public bool PointWhetherShow {
      get { return m_pointWhetherShow; }
      set { m_pointWhetherShow = value; }
    }

    public bool IsSelected {
      get { return m_bIsSelected; }
      set { m_bIsSelected = value; }
    }

    public bool IsCalculate {
      get { return m_isCalculate; }
      set { m_isCalculate = value; }
    }

    public visCephPoint(string strName) {
      m_fCoordX = m_fCoordY = 0;
      m_strPointName = strName;
      m_bIsChoosed = false;
    }

    /// <summary>
    /// Builds a point defined by a calculation; visCaluPoints ends up referring to the caller's
    /// pointinfo list itself rather than a copy, so later edits to that list show through here.
    /// </summary>
    public visCephPoint(string pointName, string caluMethod, List<visPoint> pointinfo) {
      m_fCoordX = m_fCoordY = 0;
      m_strPointName = pointName;
      m_bIsChoosed = false;
      visCaluMethod = caluMethod;
      visCaluPoints = new List<visPoint>();
      visCaluPoints = pointinfo;
    }

    /// <summary>
    /// Returns a copy with its own visCaluPoints list of new visPoint objects, so editing the
    /// copy's inputs leaves this point's inputs unchanged; ItemNames, CrossPointName and
    /// PointWhetherShow are not copied and stay null, null and false, and no OnChanged subscribers
    /// carry over.
    /// </summary>
    public visCephPoint Clone() {
      visCephPoint newCephPoint = new visCephPoint();
      newCephPoint.CoordX = CoordX;
      newCephPoint.CoordY = CoordY;
      newCephPoint.PointName = PointName;
      newCephPoint.IsChoosed = IsChoosed;
      newCephPoint.IsSelected = IsSelected;
      newCephPoint.IsCalculate = IsCalculate;
      newCephPoint.PointDesc = PointDesc;
      newCephPoint.visCaluMethod = visCaluMethod;
      if (visCaluPoints != null) {
        newCephPoint.visCaluPoints = new List<visPoint>();
        for (int i = 0; i < visCaluPoints.Count; i++) {
          visPoint newcli = new visPoint();
          newcli.CoordX = visCaluPoints[i].CoordX;
          newcli.CoordY = visCaluPoints[i].CoordY;
          newcli.IsChoosed = visCaluPoints[i].IsChoosed;
          newcli.PointDesc = visCaluPoints[i].PointDesc;
          newcli.PointName = visCaluPoints[i].PointName;
          newCephPoint.visCaluPoints.Add(newcli);
        }
      }
      return newCephPoint;
    }
    /// <summary>
    /// The field target applies NonSerialized to the event's backing delegate, so subscribers are
    /// left out when the object is serialized.
    /// </summary>
    [field: System.NonSerialized]
    public event System.EventHandler OnChanged;

    /// <summary>
    /// Raises OnChanged with this point as sender and null event args, so handlers must not rely on
    /// e; with no subscribers the null-conditional call does nothing.
    /// </summary>
    public void Changed() {
      OnChanged?.Invoke(this, null);
    }
  }
}
