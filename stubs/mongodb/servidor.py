"""Stand-in for a MongoDB server (none can be had here), for the web app and its tests.

Debian's python3-mockupdb speaks the wire protocol; python3-mongomock does the real storage and
queries, in memory. It serves only the commands the app's MongoDB.Driver sends.
Usage: /usr/bin/python3 servidor.py [port]   (default 27017, on 127.0.0.1)
"""
import sys
import time
from datetime import datetime

import mockupdb
import mongomock

datos = mongomock.MongoClient()


def hello(request):
    return request.reply(ismaster=True, isWritablePrimary=True, helloOk=True, minWireVersion=0,
                         maxWireVersion=17, connectionId=1, maxBsonObjectSize=16777216,
                         maxMessageSizeBytes=48000000, maxWriteBatchSize=100000,
                         localTime=datetime.utcnow())


def cursor(request, ns, docs):
    return request.reply(cursor={'id': 0, 'ns': ns, 'firstBatch': list(docs)})


def comando(request):
    doc = request.doc
    clave = next(iter(doc))
    nombre = clave.lower()
    if nombre in ('ismaster', 'hello'):
        return hello(request)
    if nombre not in ('find', 'insert', 'update', 'delete', 'aggregate'):
        return request.reply(ok=0, code=59, errmsg='no such command: ' + nombre)
    coleccion = datos[doc['$db']][doc[clave]]
    ns = coleccion.full_name
    if nombre == 'find':
        resultado = coleccion.find(doc.get('filter', {}), doc.get('projection'), limit=abs(doc.get('limit', 0)))
        return cursor(request, ns, resultado)
    if nombre == 'insert':
        documentos = doc['documents']
        coleccion.insert_many(documentos)
        return request.reply(n=len(documentos))
    if nombre == 'update':
        n = modificados = 0
        for u in doc['updates']:
            cambio = u['u']
            if next(iter(cambio), '').startswith('$'):
                r = coleccion.update_one(u['q'], cambio)
            else:
                r = coleccion.replace_one(u['q'], cambio)
            n += r.matched_count
            modificados += r.modified_count
        return request.reply(n=n, nModified=modificados)
    if nombre == 'delete':
        n = 0
        for d in doc['deletes']:
            n += coleccion.delete_one(d['q']).deleted_count
        return request.reply(n=n)
    return cursor(request, ns, coleccion.aggregate(doc['pipeline']))


def responder(request):
    try:
        return comando(request)
    except Exception as error:
        return request.reply(ok=0, code=8, errmsg=repr(error))


servidor = mockupdb.MockupDB(port=int(sys.argv[1]) if len(sys.argv) > 1 else 27017)
servidor._address = ('127.0.0.1', servidor._address[1])
servidor.autoresponds(responder)
servidor.run()
print('MongoDB stand-in on', servidor.address_string, flush=True)
while True:
    time.sleep(3600)
