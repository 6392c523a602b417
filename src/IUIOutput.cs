namespace VelteNix {
	/// <summary>
	/// The output side a front end supplies; OutPutForm is the Windows Forms one.
	/// </summary>
	public interface IUIOutput {
	}
}
