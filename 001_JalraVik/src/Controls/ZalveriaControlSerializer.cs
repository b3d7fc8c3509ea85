using System.ComponentModel;
using System.ComponentModel.Design.Serialization;

namespace JalraVik.Controls
{
	/// <summary>
	/// Designer serializer of the component lists: writes a list and the components it holds into
	/// the designer code, and reads it back, through the designer's own component serializer.
	/// </summary>
	public class ZalveriaControlSerializer: CodeDomSerializer
	{
		static CodeDomSerializer ComponentSerializer(IDesignerSerializationManager manager)
		{
			return (CodeDomSerializer)manager.GetSerializer(typeof(Component), typeof(CodeDomSerializer));
		}

		public override object Deserialize(IDesignerSerializationManager manager, object codeObject)
		{
			return ComponentSerializer(manager).Deserialize(manager, codeObject);
		}

		public override object Serialize(IDesignerSerializationManager manager, object value)
		{
			return ComponentSerializer(manager).Serialize(manager, value);
		}
	}
}
