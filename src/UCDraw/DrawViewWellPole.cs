/*
 * Subclass of Drawer that adds no behaviour of its own: construction runs the base
 * InitializeComponent, and Dispose passes straight through to the base class.
 */
using System.ComponentModel;

namespace UCDraw;

public class DrawViewWellPole : Drawer {
    private System.ComponentModel.IContainer components = null;
        
    public DrawViewWellPole() {
        InitializeComponent();            
    }        

    protected override void Dispose(bool disposing) {
        base.Dispose(disposing);
    }
        
    private void InitializeComponent() {
        base.InitializeComponent();
    }
}
