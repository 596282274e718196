using System.Collections.Generic;

namespace ALTARIX{
/// <summary>
/// Base of the server data: builds the request body and parses the reply. The defaults build an
/// empty object and parse nothing.
/// </summary>
public class BaseDataStruct{

	protected Dictionary<string, object> root;

	public virtual JSONObject build(){
		return new JSONObject(JSONObject.Type.OBJECT);
	}

	public virtual void parse(string obj){
	}

	public virtual void parse(JSONObject obj){
	}

	public virtual void Clear(){
	}
}
}
