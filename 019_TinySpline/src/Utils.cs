/*
 * Wraps a native Utils object held by pointer and frees it through the P/Invoke layer only when
 * this wrapper owns it. KnotsEqual is static, so it needs no instance.
 */
namespace TinySpline {

using System;
using System.Runtime.InteropServices;

public class Utils : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Utils(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Utils obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Utils() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // Ownership is dropped before the native delete, and the zeroed handle below makes any
          // later Dispose or finalizer call do nothing.
          swigCMemOwn = false;
          tinysplinecsharpPINVOKE.delete_Utils(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public static bool KnotsEqual(double x, double y) {
    bool ret = tinysplinecsharpPINVOKE.Utils_KnotsEqual(x, y);
    // A native error is recorded as pending and rethrown here instead of returning the result.
    if (tinysplinecsharpPINVOKE.SWIGPendingException.Pending) throw tinysplinecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
